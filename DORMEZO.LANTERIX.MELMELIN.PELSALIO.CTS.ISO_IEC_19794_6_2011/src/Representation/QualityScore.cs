namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the quality score (QualityScore).
    /// This is defined in Subclause 5.7.5 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This one-octet field shall encode the overall quality of the given image. It may be applied to a global area, an iris region, or a pupil region.
    /// Values in the range 0-100 represent a quality score, 100 being the best quality. 
    /// A subject shall specify a particular value of 255 if he/she attempted to calculate a quality score but failed."
    /// </summary>
    public class QualityScore : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public QualityScore() : base()
        {
            // One octet wide; the meaningful values are 0 to 100 and 255.
            this.FieldName = "Quality Score";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public QualityScore(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.5:
        /// "This one-octet field shall encode the overall quality of the given image. It may be applied to a global area, an iris region, or a pupil region.
        /// Values in the range 0-100 represent a quality score, 100 being the best quality. 
        /// A subject shall specify a particular value of 255 if he/she attempted to calculate a quality score but failed."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            // Only 255 has its own text; values from 101 to 254 are still printed as a score here,
            // although the test rejects them.
            get
            {
                //Special Case.
                if (this.NumericValue == 255)
                    return "Special Case: Failed Attempt to calculate quality score.";

                //!! Reportable Value.
                return $"Quality Score of {this.NumericValue}";
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.5:
        /// "This one-octet field shall encode the overall quality of the given image. It may be applied to a global area, an iris region, or a pupil region.
        /// Values in the range 0-100 represent a quality score, 100 being the best quality. 
        /// A subject shall specify a particular value of 255 if he/she attempted to calculate a quality score but failed."
        /// 
        /// 
        /// </summary>
        public override void Test()
        {
            //base testing.
            base.Test();

            // If the data was overriden, it cannot be tested.
            if (this.OverrideData != null) return;

            //Test & store the result. 
            this.Results.Add(this.Value());
        }

        /// <summary>
        /// Subclause 5.7.5:
        /// "This one-octet field shall encode the overall quality of the given image. It may be applied to a global area, an iris region, or a pupil region.
        /// Values in the range 0-100 represent a quality score, 100 being the best quality. 
        /// A subject shall specify a particular value of 255 if he/she attempted to calculate a quality score but failed."
        /// </summary>
        /// <returns></returns>
        public Result Value()
        {
            //Unspecified the 255 version of the Data.
            Result ret = AssertTest.Unspecified(eLevel.L1, "Quality Score", this.Data, 255u);

            // If the value is not specified.
            if (ret.Results == eResult.Ok)
                ret = AssertTest.InclusiveRange(eLevel.L1, "Quality Score", this.Data, 0u, 100u);

            // Yield the results.
            return ret;
        }
    }
}
