namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using System;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// Class that represents the Image Width field (ImageWidth).
    /// This is defined in Subclause 5.7.12 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus: 
    /// "This two-octet number shall encode the image width in a number of pixels (1 to 65635) of the iris region.
    /// If the image is cropped,  compressed or not, this shall be the width of that image."
    /// </summary>
    public class ImageWidth : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public ImageWidth() : base()
        {
            // Two octets wide, and its special type is Numeric, unlike Default for most fields.
            this.FieldName = "Image Width";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.ImageWidth;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public ImageWidth(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.12:
        /// "This two-octet number shall encode the image width in a number of pixels (1 to 65635) of the iris region.
        /// If the image is cropped,  compressed or not, this shall be the width of that image."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string number = this.NumericValue == 1 ? String.Empty : "s";
                // For example, 640 gives "640 pixels wide." and 1 gives "1 pixel wide."
                return $"{this.NumericValue} pixel{number} wide.";
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.12:
        /// "This two-octet number shall encode the image width in a number of pixels (1 to 65635) of the iris region.
        /// If the image is cropped,  compressed or not, this shall be the width of that image."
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
        /// Subclause 5.7.12:
        /// "This two-octet number shall encode the image width in a number of pixels (1 to 65635) of the iris region.
        /// If the image is cropped,  compressed or not, this shall be the width of that image."
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert that the value is greater than zero.
            return AssertTest.GreaterThan(eLevel.L1, "Value", this.Data, 0u);
        }
    }
}
