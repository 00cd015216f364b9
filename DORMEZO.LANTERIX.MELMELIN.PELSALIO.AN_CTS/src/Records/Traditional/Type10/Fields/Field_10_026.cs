/*
 * Checks the Type-10 field with mnemonic SXS, a list of 1 to 50 subfields that each hold one
 * value. Test records the subfield-count result first. Only for a proper shape does it add
 * character, length and opaque-value results to each subfield's own Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_026 : TaggedField
    {
        #region Constructors

        public Field_10_026()
        {
        }

        public Field_10_026(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Subject Facial Description";
            Mnemonic = "SXS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 50); }
        }

        #endregion Properties

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 50));

            if (!ProperShape)
                return;

            // i runs in step with the foreach and is passed as i + 1, because a SubField cannot
            // report its own 1-based number; the third subfield is reported as 3.
            uint i = 0;
            foreach (SubField sf in SubFields)
            {
                sf.Results.Add(SubFieldLevelTests.CharType(SubFields[(int) i], i + 1, eCharType.Alpha));
                sf.Results.Add(SubFieldLevelTests.CharCountRange(SubFields[(int) i], i + 1, 3, 20));
                sf.Results.Add(SubFieldLevelTests.ValueOpaque(SubFields[(int) i], i + 1, string.Empty));
                i++;
            }
        }
    }
}
