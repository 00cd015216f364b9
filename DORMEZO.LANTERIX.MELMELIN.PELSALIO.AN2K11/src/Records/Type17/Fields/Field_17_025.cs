/*
 * Marks field 17.025 as an optional single-item field and checks its data. Test runs the base and
 * count checks on any shape. It then runs the letter, length and Table76 checks only when the
 * field is one subfield with one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_025 : Field
    {
        public Field_17_025()
        {
        }

        public Field_17_025(Field baseField)
            : base(baseField)
        {
            Name = "Effective Acquisition Spectrum";
            Abbreviation = "EAS";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                // This is computed on each read, so it reflects the current subfields.
                return FieldLevelTests.ProperShape_Is1x1(this);

            }
        }

        /// <summary>
        /// The value must be 3 to 9 letters and an entry of Table76. This is checked only when the
        /// field has exactly one item.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // This runs before the shape gate, so it also runs on a badly shaped field.
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (ProperShape == false)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 9));
            // The three checks are independent, so a two-letter value records a length failure
            // beside the table result.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Table76));

        }
    }
}
