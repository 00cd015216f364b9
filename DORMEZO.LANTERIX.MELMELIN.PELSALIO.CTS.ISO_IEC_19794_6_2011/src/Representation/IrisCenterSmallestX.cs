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
    /// Class that represents represents the Iris Center Smallest X (IrisCenterSmallestX)
    /// This is defined in Subclause 5.7.18 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus: 
    /// "This two-octet number shall encode the X coordinate of the smallest expected centre of the iris, 
    /// which is obtained as half of the size of VGA size (=320) minus the Y coordinate of inner boundary center.
    /// All coordinate values are in pixel units measured from the upper left corner of the image, with values of X increasing to the right.
    /// The values of this field shall be 0 if no information is available."
    /// </summary>
    public class IrisCenterSmallestX : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public IrisCenterSmallestX() : base()
        {
            // Two octets wide; 0 means no coordinate is available.
            this.FieldName = "Iris Center Smallest X";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public IrisCenterSmallestX(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.18:
        /// "This two-octet number shall encode the X coordinate of the smallest expected centre of the iris, 
        /// which is obtained as half of the size of VGA size (=320) minus the Y coordinate of inner boundary center.
        /// All coordinate values are in pixel units measured from the upper left corner of the image, with values of X increasing to the right.
        /// The values of this field shall be 0 if no information is available."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Zero is undefined; any other value is reported as a pixel coordinate.
                switch (this.NumericValue)
                {
                    case 0x0000:
                        context = $"COORDINATE_UNDEF.";
                        break;
                    default:
                        string number = this.NumericValue == 1 ? String.Empty : "s";
                        context = $"Smallest expected iris centre X coordinate is {this.NumericValue} pixel{number}.";
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.18:
        /// "This two-octet number shall encode the X coordinate of the smallest expected centre of the iris, 
        /// which is obtained as half of the size of VGA size (=320) minus the Y coordinate of inner boundary center.
        /// All coordinate values are in pixel units measured from the upper left corner of the image, with values of X increasing to the right.
        /// The values of this field shall be 0 if no information is available."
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
        /// Subclause 5.7.18:
        /// "This two-octet number shall encode the X coordinate of the smallest expected centre of the iris, 
        /// which is obtained as half of the size of VGA size (=320) minus the Y coordinate of inner boundary center.
        /// All coordinate values are in pixel units measured from the upper left corner of the image, with values of X increasing to the right.
        /// The values of this field shall be 0 if no information is available."
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert the unspecified value, then the inclusive range.
            Classes.Result ret = AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
            // Zero is reported as unspecified, and the range check then accepts every other 16-bit
            // value, from 1 to 0xFFFF.
            if (ret.Results == eResult.Ok)
                ret = AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, 0x0001u, 0xFFFFu);
            return ret;
        }
    }
}
