/*
 * Describes and validates an optional field holding a vertical pixel scale as one numeric value.
 * The copy constructor labels a parsed field, and Test runs the inherited checks and the item
 * counts first, then content checks only when the field holds exactly one subfield with one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_017 : Field
    {
        public Field_14_017() : base() {}

        public Field_14_017(Field baseField) : base(baseField)
        {
            Name = "Scanned Vertical Pixel Scale";
            Abbreviation = "SVPS";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // A misshaped field skips the content checks, so this method adds no character or
            // range results for it.
            if (ProperShape)
            {
                Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
                // One to five digits. Together with the range check, this allows 1 to 99999, so 0
                // fails.
                Results.Add(FieldLevelTests.CharCountRange(this, 1, 5, false));
                Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
            }
        }
    }
}
