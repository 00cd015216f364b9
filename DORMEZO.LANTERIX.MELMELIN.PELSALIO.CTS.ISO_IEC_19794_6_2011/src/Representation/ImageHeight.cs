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
    /// Class that represents the Image Height field (ImageHeight).
    /// This is defined in Subclause 5.7.13 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus: 
    /// "This two-octet number shall encode the image height in a number of pixels (1 to 65535) of the iris region.
    /// If the image is cropped,  compressed or not,  this shall be the height of that image."
    /// </summary>
    public class ImageHeight : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public ImageHeight() : base()
        {
            this.FieldName = "Image Height";
            this.MinLength = 2;
            this.MaxLength = 2;
            // Two octets wide; its special type is Padded, whereas ImageWidth uses Numeric, and
            // Parse may treat the two differently.
            this.SpecialType = eSpecial.ImageHeight;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public ImageHeight(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.13:
        /// "This two-octet number shall encode the image height in a number of pixels (1 to 65535) of the iris region.
        /// If the image is cropped,  compressed or not,  this shall be the height of that image."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string number = this.NumericValue == 1 ? String.Empty : "s";
                // Any value other than 1 takes the plural form, including 0.
                return $"{this.NumericValue} pixel{number} high.";
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.13:
        /// "This two-octet number shall encode the image height in a number of pixels (1 to 65535) of the iris region.
        /// If the image is cropped,  compressed or not,  this shall be the height of that image."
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
        /// Subclause 5.7.13:
        /// "This two-octet number shall encode the image height in a number of pixels (1 to 65535) of the iris region.
        /// If the image is cropped,  compressed or not,  this shall be the height of that image."
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert that the value is greater than zero.
            return AssertTest.GreaterThan(eLevel.L1, "Value", this.Data, 0u);
        }
    }
}
