namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// Class that represents the Capture Device Technology Identifier (CaptureDeviceTechId). 
    /// This is defined in Subclause 5.7.2 of ISO/IEC 19794-6:2011/COR2:2015. 
    /// The description stands thus: 
    /// "This one-octet field shall encode the technology of the capture device as an enumerated value as shown in Table 4. 
    /// These capture device technologies are described in Annex A.
    /// Most iris sensors use CMOS area sensors and are detected by the correspondingly shaped image area. 
    /// Using CCD cameras has been the norm for many years, a trend likely to continue due to the low power consumption of these sensors. 
    /// This field is set to allow for the future when other technologies become more popular and are cost-effective for iris recognition."
    /// </summary>
    public class CaptureDeviceTechID : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public CaptureDeviceTechID() : base()
        {
            // Every field object carries the name, length limits and special type that the base
            // Field class reads when it parses and reports; the constructor only sets these and
            // reads no bytes.
            this.FieldName = "Capture Device Technology Identifier";
            // MinLength and MaxLength are both 1, so this field is always exactly one octet wide.
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public CaptureDeviceTechID(byte[] data, ulong index) : this()
        {
            // Parse reads from the given index using the length limits set by the chained
            // parameterless constructor, so this(), which runs first, must set them before this
            // line.
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.2:
        /// "This one-octet field shall encode the technology of the capture device as an enumerated value as shown in Table 4. 
        /// These capture device technologies are described in Annex A.
        /// Most iris sensors use CMOS area sensors and are detected by the correspondingly shaped image area. 
        /// Using CCD cameras has been the norm for many years, a trend likely to continue due to the low power consumption of these sensors. 
        /// This field is set to allow for the future when other technologies become more popular and are cost-effective for iris recognition."
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Only 1 has its own text; 0x00 and 0xFF from Table 4, and any other byte, all
                // fall to the default text.
                switch (this.NumericValue)
                {
                    case 1:
                        context = @"CMOS/CCD.";
                        break;
                    default:
                        context = @"Unknown of Unspecified.";
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.2,  Capture Device Technology Identifier (CaptureDeviceTechID), Table 4:
        ///     Numeric representation    Meaning      
        ///     0x00                      Unenumerated Device.
        ///     0x01                      CMOS/CCD.
        ///     0xFF                      Vendor-defined Technology.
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
        /// Subclause 5.7.2,  Capture Device Technology Identifier (CaptureDeviceTechID), Table 4:
        ///     Numeric representation    Meaning      
        ///     0x00                      Unenumerated Device.
        ///     0x01                      CMOS/CCD.
        ///     0xFF                      Vendor-defined Technology.
        /// 
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            //Assert the strictly enumerated equivalence.
            byte[] ENUMERATED = { (byte)(this.NumericValue == 0xFF ? 0xFF : 0x01) };
            // Zero is checked first as the unspecified value, and a non-pass result from that
            // check is what gets returned.
            Result ret = AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
            // The equality test runs only when the zero check passes, so a zero value never
            // reaches the comparison with 0x01.
            if (ret.Results == eResult.Ok)
                ret = AssertTest.Equal(eLevel.L1, "Value", this.Data, ENUMERATED);
            return ret;
        }
    }
}
