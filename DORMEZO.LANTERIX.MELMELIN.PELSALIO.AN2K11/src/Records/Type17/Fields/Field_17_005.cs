/*
 * Validates a mandatory single-item field named Iris Capture Date. ProperShape requires a 1x1
 * layout. Test runs the base and count checks, then adds a numeric check, an eight-character check
 * and a local-date check, but only when that shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_005 : Field
    {
        public Field_17_005() : base() { }

        public Field_17_005(Field baseField) : base(baseField)
        {
            Name = "Iris Capture Date";
            Abbreviation = "ICD";
            Condition = eCondition.Mandatory;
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

            // Content checks need exactly one value, so any other shape skips them.
            if (ProperShape)
            {
                Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(FieldLevelTests.CharCountEquals(this, 8, false));
                // Each of the three checks adds its own result rather than stopping at the first
                // failure, so one bad value can report up to three errors.
                Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
            }
        }
    }
}
