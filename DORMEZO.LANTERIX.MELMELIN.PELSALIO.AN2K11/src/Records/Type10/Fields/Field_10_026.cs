/*
 * Defines a field that, when built from a generic parsed field, names itself and checks that it
 * holds 1 to 50 subfields of 3 to 20 alphabetic characters each. Test runs the base checks and the
 * subfield count check first. It runs the per-subfield checks only when the shape is proper, and
 * stores their results on each subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_026 : Field
    {
        /// <summary>
        /// Leaves name, abbreviation, condition and structure unset; only the copying constructor
        /// fills them in.
        /// </summary>
        public Field_10_026()
        {
        }

        public Field_10_026(Field baseField)
            : base(baseField)
        {
            Name = "Subject Facial Description";
            Abbreviation = "SXS";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 50);
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 50));
            if (!ProperShape)
                return;
            // Zero-based position in SubFields: it selects the same subfield as sf, while sfNum +
            // 1 gives the one-based number the test results report.
            uint sfNum = 0;
            foreach (SubField sf in SubFields)
            {
                sf.Results.Add(SubFieldLevelTests.CharType(
                        SubFields[(int)sfNum],
                        sfNum + 1,
                        eCharType.Alpha));

                sf.Results.Add(SubFieldLevelTests.CharCountRange(
                        SubFields[(int)sfNum],
                        sfNum + 1,
                        3, 
                        20,
                        false));

                sf.Results.Add(SubFieldLevelTests.ValueOpaque(
                        SubFields[(int)sfNum],
                        sfNum + 1,
                        ""));
                sfNum++;
            }
        }
    }
}
