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
    /// The class that represents the iris image type (ImageType).
    /// This is defined in Subclause 5.7.9 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This one-octet field shall encode the characteristics of the image, including the data storage format, and the image compression method."
    /// </summary>
    public class ImageType : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public ImageType() : base()
        {
            // One octet wide, with 1, 2, 3 and 7 as the enumerated values.
            this.FieldName = "Image Type";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public ImageType(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.9:
        /// "This one-octet field shall encode the characteristics of the image, 
        /// including the data storage format, and the image compression method."
        ///       
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // The values 4, 5 and 6 are not in the list and fall to the empty default, as do 0
                // and everything above 7.
                switch (this.NumericValue)
                {
                    case 1:
                        context = $"IMAGE_TYPE_UNCROPPED.";
                        break;
                    case 2:
                        context = $"IMAGE_TYPE_VGA.";
                        break;
                    case 3:
                        context = $"IMAGE_TYPE_CROPPED.";
                        break;
                    case 7:
                        context = $"IMAGE_TYPE_CROPPED_AND_MASKED.";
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
        /// Subclause 5.7.9:
        /// "This one-octet field shall encode the characteristics of the image, 
        /// including the data storage format, and the image compression method."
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
        /// Subclause 5.7.9:
        /// "This one-octet field shall encode the characteristics of the image, 
        /// including the data storage format, and the image compression method."
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            // Assert the enumerated range.
            uint[] ENUMERATED = { 0x01, 0x02, 0x03, 0x07 };
            // The accepted set here must stay in step with the switch cases above, or a value that
            // passes would be described as empty.
            return AssertTest.MemberOf(eLevel.L1, "Value", this.Data, ENUMERATED);
        }
    }
}
