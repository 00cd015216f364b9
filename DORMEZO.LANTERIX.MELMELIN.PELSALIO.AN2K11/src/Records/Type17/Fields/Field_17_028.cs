/*
 * Describes a single-item, optional type 17 field and checks it. The field must have a one-by-one
 * shape. Its value must be exactly two alphabetic characters and must appear in Table77. The
 * content checks run only after the shape check passes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_028 : Field
    {
        public Field_17_028()
        {
        }

        /// <summary>
        /// Name, abbreviation, condition and structure are set only here. The parameterless
        /// constructor leaves them at the base defaults.
        /// </summary>
        public Field_17_028(Field baseField)
            : base(baseField)
        {
            Name = "Damaged or Missing Eye";
            Abbreviation = "DME";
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

            // The character checks below need a lone value, so a wrongly shaped field stops after
            // the count checks.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha, null));
            // For example, a one- or three-letter value fails here even if it passes the
            // alphabetic check.
            Results.Add(FieldLevelTests.CharCountEquals(this, 2, false));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table77));
        }
    }
}
