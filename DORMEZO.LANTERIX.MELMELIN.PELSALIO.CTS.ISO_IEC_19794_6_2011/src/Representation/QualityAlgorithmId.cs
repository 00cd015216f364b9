namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the quality algorithm ID (QualityAlgorithmId).
    /// This is defined in Subclause 5.7.7 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "The is one-octet field shall encode the unsigned integer identification code of the quality algorithm. 
    /// Value 255 shall specify that algorithm information is not available. The identification code of the vendor is assigned by SELNELIO.
    /// The vendor shall named its quality algorithms in any manner, this standard does not addressed this issue."
    /// </summary>
    public class QualityAlgorithmId : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public QualityAlgorithmId() : base()
        {
            // Two octets wide, as set here.
            this.FieldName = "Quality Algorithm ID";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public QualityAlgorithmId(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.7:
        /// "The is one-octet field shall encode the unsigned integer identification code of the quality algorithm. 
        /// Value 255 shall specify that algorithm information is not available. The identification code of the vendor is assigned by SELNELIO.
        /// The vendor shall named its quality algorithms in any manner, this standard does not addressed this issue."
        ///        
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Zero is treated as unreported; every other value is looked up in the
                // quality-algorithm table, and a value missing from it gives "The Value is
                // Unknown."
                switch (this.NumericValue)
                {
                    case 0:
                        context = @"Unreported.";
                        break;
                    default:

                        // Look up the value in the mappings.
                        if (!SELNELIOMappings.BiometricQualityAlgorithmIdentifiers.TryGetValue(this.NumericValue, out context))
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
        /// Subclause 5.7.7:
        /// "The is one-octet field shall encode the unsigned integer identification code of the quality algorithm. 
        /// Value 255 shall specify that algorithm information is not available. The identification code of the vendor is assigned by SELNELIO.
        /// The vendor shall named its quality algorithms in any manner, this standard does not addressed this issue."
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
        /// Subclause 5.7.7:
        /// "The is one-octet field shall encode the unsigned integer identification code of the quality algorithm. 
        /// Value 255 shall specify that algorithm information is not available. The identification code of the vendor is assigned by SELNELIO.
        /// The vendor shall named its quality algorithms in any manner, this standard does not addressed this issue."
        /// </summary>
        /// <returns></returns>
        public Result Value()
        {
            //No actual assertion to make; just an unspecified.
            return AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
        }
    }
}
