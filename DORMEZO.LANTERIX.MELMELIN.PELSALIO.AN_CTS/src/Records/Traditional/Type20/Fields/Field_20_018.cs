/*
 * Checks the scanned vertical pixel scale field. The copy constructor sets the description,
 * mnemonic and an unknown condition code. Test adds one range check after the base tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// (T) 20.018 - SCANNED VERTICAL PIXEL SCALE 
    /// 185.	15.018 - SCANNED VERTICAL PIXEL SCALE 
    /// </summary>
    public class Field_20_018 : TaggedField
    {
        public Field_20_018()
            : base()
        { }

        public Field_20_018(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Scanned Vertical Pixel Scale";
            Mnemonic = "SVPS";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();

            // The value must lie between 1 and 99999, so zero is rejected as a scale value. There
            // is no shape guard before this check.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }
    }
}
