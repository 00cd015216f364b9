using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_020 : Field
    {
        public Field_10_020() : base() { }

        public Field_10_020(Field baseField) : base(baseField)
        {
            Name = "Subject Pose";
            Abbreviation = "POS";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                // field must be 1 subfield, 1 info item
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        /// <summary>
        /// Base conditions and counts run first. Type, length and table checks run only when there
        /// is exactly one subfield with one item.
        /// </summary>
        public override void Test()
        {
            base.Test(); // test mandatory/optional, dependent, unused; add results

            // 10.020:5 and 10.020:6 if not, there's no more to do
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // if field does not have proper shape, there's no need to do more
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            // POS must be exactly one alphabetic character, and that character must appear in
            // Table60.
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Common.Tables.Table60));
        }
    }
}
