namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using System;
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using Classes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// Class that represents the Bit Depth field (BitDepth)
    /// This is defined in Subclause 5.7.14 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus: 
    /// "This one-octet number shall encode the grayscale depth of the image in bits per pixel. 
    /// The acceptable range is from 8 to 16."
    /// </summary>
    public class BitDepth : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public BitDepth() : base()
        {
            // One octet wide, with the BitDepth special type.
            this.FieldName = "Bit Depth";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.ImageBitDepth;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public BitDepth(byte[] data, ulong index) :this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.14:
        /// "This one-octet number shall encode the grayscale depth of the image in bits per pixel. 
        /// The acceptable range is from 8 to 16."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string number = this.NumericValue == 1 ? String.Empty : "s";
                // The text is produced for any value, including ones outside the 8 to 16 range
                // that the test rejects.
                return $"{this.NumericValue} bit{number} per pixel.";
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.14:
        /// "This one-octet number shall encode the grayscale depth of the image in bits per pixel. 
        /// The acceptable range is from 8 to 16."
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
        /// Subclause 5.7.14:
        /// "This one-octet number shall encode the grayscale depth of the image in bits per pixel. 
        /// The acceptable range is from 8 to 16."
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert the inclusive range.
            return AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, 0x08u, 0x10u);
        }
    }
}
