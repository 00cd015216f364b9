/*
 * Validates a mandatory single-item impression type field. The copying constructor sets its name
 * and structure, and Test reports counts first, then checks the value only when ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_003 : Field
    {
        public Field_13_003()
        {
        }

        /// <summary>
        /// Only this constructor sets name, abbreviation, condition and structure; the
        /// parameterless one sets nothing here.
        /// </summary>
        public Field_13_003(Field baseField)
            : base(baseField)
        {
            Name = "Impression Type";
            Abbreviation = "IMP";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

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
            // Count checks run before the shape guard, so a malformed field still gets reported.
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
                return;
            // The value must be numeric with one or two characters, so 32 passes both checks while
            // 123 fails the length check.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2, false));
            // Inclusive ranges give the permitted values 4-7, 12-15, 28, 29 and 32-39. A value
            // such as 8 or 30 fails.
            var permissibleVals = ListUtilities.GetListFromRange(4, 7);
            permissibleVals.AddRange(ListUtilities.GetListFromRange(12, 15));
            permissibleVals.Add(28);
            permissibleVals.Add(29);
            permissibleVals.AddRange(ListUtilities.GetListFromRange(32, 39));
            // All three checks add their results unconditionally, so one bad value can produce
            // several entries.
            Results.Add(FieldLevelTests.ValueMemberOf(this, permissibleVals.ToArray(), false));
        }
    }
}
