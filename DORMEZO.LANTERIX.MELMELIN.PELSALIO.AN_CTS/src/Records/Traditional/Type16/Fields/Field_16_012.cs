/*
 * Checks the bits-per-pixel field of this record type. The copy constructor sets the description,
 * mnemonic and an unknown condition code on the parsed field. Test adds one value range check
 * after the base tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    /// <summary>
    /// 16.012 - BITS PER PIXEL
    /// </summary>
    public class Field_16_012 : TaggedField
    {
        public Field_16_012()
            : base()
        { }

        public Field_16_012(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Bits Per Pixel";
            Mnemonic = "BPX";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();

            // The value must lie between 8 and 99. No shape check guards this call, unlike the
            // structured fields, so it runs on every field.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
        }
    }
}
