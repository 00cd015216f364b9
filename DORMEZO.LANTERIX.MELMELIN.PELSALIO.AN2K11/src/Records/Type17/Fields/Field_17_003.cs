/*
 * Marks field 17.003 as a mandatory single-item field and checks its data. ProperShape requires
 * one subfield holding one item. Test runs the base and count checks, and then runs the value
 * checks only when that shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_003 : Field
    {
        public Field_17_003()
        {
        }

        public Field_17_003(Field baseField)
            : base(baseField)
        {
            Name = "Eye Label";
            Abbreviation = "ELR";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// This is computed on each read, so the gate in Test reflects the field's data at test
        /// time.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);

            }
        }

        /// <summary>
        /// The value checks run only on a one-subfield, one-item field. The rule is a single
        /// numeric digit from 0 to 2, so "1" passes and "3" or "01" fail.
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // A field with the wrong shape gets only the base and count checks.
            if (ProperShape == false)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            // Each check adds its own result, so "3" passes the numeric and length checks and
            // fails only the range check.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 2));
        }
    }
}
