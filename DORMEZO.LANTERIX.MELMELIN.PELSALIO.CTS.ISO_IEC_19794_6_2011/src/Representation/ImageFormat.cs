namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using System;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the image format (ImageFormat).
    /// This is defined in Subclause 5.7.10 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This one-octet field shall encode the image data format being used. This field indicates if the data are stored in raw (i.e., uncompressed) format or compressed format."
    /// </summary>
    public class ImageFormat : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public ImageFormat() : base()
        {
            // One octet wide; the accepted formats are 2, 10 and 14.
            this.FieldName = "Image Format";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public ImageFormat(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.10:
        /// "This one-octet field shall encode the image data format being used. 
        /// This field indicates if the data are stored in raw (i.e., uncompressed) format or compressed format."
        ///
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // The cases here are the same as the enumerated set 0x02, 0x0A and 0x0E in Value.
                switch (this.NumericValue)
                {
                    case 2:
                        context = $"IMAGEFORMATE_MONO_RAW.";
                        break;
                    case 10:
                        context = $"IMAGEFORMAT_MONO_JPEG2000.";
                        break;
                    case 14:
                        context = $"IMAGEFORMAT_MONO_PNG.";
                        break;
                    default:
                        context = String.Empty;
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.10:
        /// "This one-octet field shall encode the image data format being used. 
        /// This field indicates if the data are stored in raw (i.e., uncompressed) format or compressed format."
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
        /// Subclause 5.7.10:
        /// "This one-octet field shall encode the image data format being used. 
        /// This field indicates if the data are stored in raw (i.e., uncompressed) format or compressed format."
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            // Assert the enumerated range.
            uint[] ENUMERATED = { 0x02, 0x0A, 0x0E };
            // For example, 0x0A (decimal 10) passes and 0x01 fails.
            return AssertTest.MemberOf(eLevel.L1, "Value", this.Data, ENUMERATED);
        }
    }
}
