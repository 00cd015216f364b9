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
    /// The class that represents the Range (Range). This is defined in Subclause 5.7.15 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus: 
    /// "This two-octet number shall encode the estimated distance between the optical center of the lens of the iris image capturing imaging device, 
    /// not the iris sensor, and the subject iris when the picture was taken. It shall be set to 0 if no information is available. 
    /// This field shall not be confused with the Iris Diameter field. The Iris Diameter field refers to the actual distance between the inside and 
    /// outside boundaries of the iris; the Range field refers to an estimation of the distance between the capturing imaging device and the subject."
    /// </summary>
    public class Range : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public Range() : base()
        {
            // Two octets wide, holding an estimated distance.
            this.FieldName = "Range";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public Range(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.15:
        /// "This two-octet number shall encode the estimated distance between the optical center of the lens of the iris image capturing imaging device, 
        /// not the iris sensor, and the subject iris when the picture was taken. It shall be set to 0 if no information is available. 
        /// This field shall not be confused with the Iris Diameter field. The Iris Diameter field refers to the actual distance between the inside and 
        /// outside boundaries of the iris; the Range field refers to an estimation of the distance between the capturing imaging device and the subject."
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // The values 0, 1 and 0xFFFF are named; the text prints any other value as it
                // stands, with no unit.
                switch (this.NumericValue)
                {
                    case 0:
                        context = $"RANGE_UNASSIGNED.";
                        break;
                    case 1:
                        context = $"RANGE_FAILED.";
                        break;
                    case 0xFFFF:
                        context = $"RANGE_OVERFLOW.";
                        break;
                    default:
                        // This branch covers 2 to 65534.
                        context = $"Estimated Distance between optical center of the camera lens and the subject iris is {this.NumericValue}.";
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.15:
        /// "This two-octet number shall encode the estimated distance between the optical center of the lens of the iris image capturing imaging device, 
        /// not the iris sensor, and the subject iris when the picture was taken. It shall be set to 0 if no information is available. 
        /// This field shall not be confused with the Iris Diameter field. The Iris Diameter field refers to the actual distance between the inside and 
        /// outside boundaries of the iris; the Range field refers to an estimation of the distance between the capturing imaging device and the subject."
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
        /// Subclause 5.7.15:
        /// "This two-octet number shall encode the estimated distance between the optical center of the lens of the iris image capturing imaging device, 
        /// not the iris sensor, and the subject iris when the picture was taken. It shall be set to 0 if no information is available. 
        /// This field shall not be confused with the Iris Diameter field. The Iris Diameter field refers to the actual distance between the inside and 
        /// outside boundaries of the iris; the Range field refers to an estimation of the distance between the capturing imaging device and the subject.
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert the unspecified value, then the inclusive range.
            Classes.Result ret = AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
            // Zero is reported as unspecified; only non-zero values go on to the range test.
            if (ret.Results == eResult.Ok)
                ret = AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, 0x0001u, 0xFFFEu);
            return ret;
        }
    }
}
