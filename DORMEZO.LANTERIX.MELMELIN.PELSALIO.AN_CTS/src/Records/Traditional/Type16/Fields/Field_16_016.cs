/*
 * Declares a type 16 field with an Unknown condition that sets no Structure and overrides no
 * ProperShape. Test adds one range check of 1 to 99999 after the base checks, with no shape gate
 * in between.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_016 : TaggedField
    {
        #region Constructors
		public Field_16_016() : base() { }
        public Field_16_016(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Scanned Horizontal Pixel Scale";
            Mnemonic = "SHPS";
            CondCode = eCondition.Unknown;
        }
        #endregion

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
