namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the quality algorithm vendor ID (QualityAlgorithmVendorId).. 
    /// This is defined in Subclause 5.7.6 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "The is one-octet field shall encode the unsigned integer identification code of the vendor of the quality algorithm.
    /// Value 255 shall specify that vendor information is not available. 
    /// The identification code of the vendor of the quality algorithm will be assigned by SELNELIO."
    /// </summary>
    public class QualityAlgorithmVendorId : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public QualityAlgorithmVendorId() : base()
        {
            // This is set to two octets even though the quoted text speaks of one octet; parsing
            // follows the length set here.
            this.FieldName = "Quality Algorithm Vendor ID";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public QualityAlgorithmVendorId(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.6:
        /// "The is one-octet field shall encode the unsigned integer identification code of the vendor of the quality algorithm.
        /// Value 255 shall specify that vendor information is not available. 
        /// The identification code of the vendor of the quality algorithm will be assigned by SELNELIO."
        ///         
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Zero is treated as unreported here, and 255 gets no special text; it goes to the
                // organization lookup like any other value.
                switch (this.NumericValue)
                {
                    case 0:
                        context = @"Unreported.";
                        break;
                    default:

                        // Look up the value in the mappings.
                        if (!SELNELIOMappings.BiometricOrganizations.TryGetValue(this.NumericValue, out context))
                            return @"The Value is Unknown.";
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.6:
        /// "The is one-octet field shall encode the unsigned integer identification code of the vendor of the quality algorithm.
        /// Value 255 shall specify that vendor information is not available. 
        /// The identification code of the vendor of the quality algorithm will be assigned by SELNELIO."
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
        /// Subclause 5.7.6:
        /// "The is one-octet field shall encode the unsigned integer identification code of the vendor of the quality algorithm.
        /// Value 255 shall specify that vendor information is not available. 
        /// The identification code of the vendor of the quality algorithm will be assigned by SELNELIO."
        /// </summary>
        /// <returns></returns>
        public Result Value()
        {
            //No actual assertion to make; just an unspecified.
            return AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
        }
    }
}
