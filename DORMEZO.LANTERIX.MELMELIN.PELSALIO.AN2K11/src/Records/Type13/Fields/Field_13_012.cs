/*
 * Validates a mandatory single-item field named Bits Per Pixel. The copy constructor sets its
 * labels, condition and structure, and ProperShape requires a 1x1 layout. Test runs the base and
 * count checks, then adds three content checks, but only when that shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_012 : Field
    {
        public Field_13_012() : base() {}

        public Field_13_012(Field baseField) : base(baseField)
        {
            Name = "Bits Per Pixel";
            Abbreviation = "BPX";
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

            // The content checks read a single value, so they run only for a 1x1 field. On any
            // other shape, only the base and count checks take part.
            if (ProperShape)
            {
                Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(FieldLevelTests.CharCountRange(this, 1, 2, false));
                // Two digits already cap the value at 99, so this range check mainly adds the
                // lower bound. For example, "7" passes both the numeric and the one-to-two
                // character checks but fails here because 7 is below 8.
                Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99, false));
            }
        }
    }
}
