/*
 * Checks an optional single-item field of a type 13 record. ProperShape defers to the 1x1 shape
 * test, and Test adds numeric, length and range results only when that shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_017 : TaggedField
    {
        #region Constructors
		public Field_13_017() : base() { }
        public Field_13_017(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Scanned Vertical Pixel Scale";
            Mnemonic = "SVPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        #endregion

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The content checks below read one value, so they are skipped on a wrong shape.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // One to five digits allow values from 0 to 99999, and the range check below then
            // excludes 0.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
