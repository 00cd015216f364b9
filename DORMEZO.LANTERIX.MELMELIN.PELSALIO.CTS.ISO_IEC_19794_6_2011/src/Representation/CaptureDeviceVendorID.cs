namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the Capture Device Vendor Identifier (CaptureDeviceVendorID). 
    /// This is defined in Subclause 5.6.2 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This two-octet field shall encode the unsigned integer identification code of an authority assigning vendor IDs.
    /// The authority for the SELNELIO Registered Vendor ID assignments shall be IANA (Private Enterprise Number); other authorities may define different authority codes."
    /// </summary>
    public class CaptureDeviceVendorID : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public CaptureDeviceVendorID() : base()
        {
            // Two octets wide, so NumericValue ranges from 0 to 65535.
            this.FieldName = "Capture Device Vendor Identifier";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public CaptureDeviceVendorID(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.6.2:
        /// "This two-octet field shall encode the unsigned integer identification code of an authority assigning vendor IDs.
        /// The authority for the SELNELIO Registered Vendor ID assignments shall be IANA (Private Enterprise Number); other authorities may define different authority codes."
        ///  
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Zero is handled before the lookup, so the mapping table never needs an entry for
                // it.
                switch (this.NumericValue)
                {
                    case 0:
                        context = @"Vendor is Unreported.";
                        break;
                    default:
                        // Look up the value in the mappings.
                        if (!SELNELIOMappings.BiometricOrganizations.TryGetValue(this.NumericValue, out context))
                            return @"The Value is Unknown.";
                        // A value that is not in the mapping table returns early with fixed text,
                        // so context is never returned unset.
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.6.2:
        /// "This two-octet field shall encode the unsigned integer identification code of an authority assigning vendor IDs.
        /// The authority for the SELNELIO Registered Vendor ID assignments shall be IANA (Private Enterprise Number); other authorities may define different authority codes."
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
        /// Subclause 5.6.2:
        /// "This two-octet field shall encode the unsigned integer identification code of an authority assigning vendor IDs.
        /// The authority for the SELNELIO Registered Vendor ID assignments shall be IANA (Private Enterprise Number); other authorities may define different authority codes."
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            //No actual assertion to make; just an unspecified.
            return AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
        }
    }
}
