/*
 * Checks a mandatory single-item tagged field holding a date. The value must be eight numeric
 * characters forming a valid local date, and it is checked only when the field has exactly one
 * subfield with one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_005 : TaggedField
    {
        public Field_10_005() {}

        /// <summary>
        /// Builds from the parsed field through the base constructor. It is marked mandatory,
        /// unlike the optional fields elsewhere in this document.
        /// </summary>
        public Field_10_005(TaggedField baseField) :
            base(baseField)
        {
            ContentDescription = "Photo Capture Date";
            Mnemonic = "PHD";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #region Overrides of Field

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // A wrong shape ends the test here, leaving only the base and count results.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(FieldLevelTests.CharCountEquals(this, 8, false));
            Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
        }

        #endregion
    }
}
