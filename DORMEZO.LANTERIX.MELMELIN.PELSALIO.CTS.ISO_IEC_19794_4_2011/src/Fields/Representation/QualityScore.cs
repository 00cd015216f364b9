using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{

    /// <summary>
    /// One-byte quality score. Values 0 to 100 count as in range, and 0xFF is described as a failed
    /// score attempt.
    /// </summary>
    public class QualityScore : Field
    {
        #region Quality Score
        /*
         * Sequence: 42
         * Name: Quality Score
         * Contents: This shall be an integer indicating the quality of the image. Zero (0) shall
         * Indicate a failed attempt to calculate a quality score.
         * 
         * For legacy reasons, one (1) shall indicate a poor quality image and 100 shall indicate a
         * perfect image. However, this is not a linear scale so certain algorithms will not fill in
         * all integer values. 
         *   
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         * 
         **/
        #endregion

        public QualityScore()
        {
            FieldName = "Quality Score";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public QualityScore(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Any value other than 0xFF, including values above 100, is described as a plain
                // score.
                if (NumericValue != 0xFF)
                    return $"Quality Score of {NumericValue}";

                return "Special Case: Failed Attempt to calculate quality score.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        public Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("10.3") + ": " +
                               TestType.WithinRange;

            // 0xFF is a valid value.
            Result result = AssertTest.Unspecified(eLevel.L1, assertion, Data, 0xFF, true);
            // A pass or warning from the 0xFF check is returned at once. Only a failure goes on to
            // the range check.
            if (result.Results != eResult.Error)
                return result;

            // 0x64 is 100, so scores 0 to 100 inclusive pass.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x00, 0x64, true);
        }
    }
}
