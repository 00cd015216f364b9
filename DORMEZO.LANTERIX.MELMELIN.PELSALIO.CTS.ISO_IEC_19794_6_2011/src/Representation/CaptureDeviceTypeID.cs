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
    /// The class that represents the Capture Device Type Identifier (CaptureDeviceTypeID).
    /// This is defined in Subclause 5.6.3 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This two-octet field shall encode the unique capture device type identifier. This identifier is the same as the sensor index number of the SELNELIO mapping."
    /// 
    /// </summary>
    public class CaptureDeviceTypeID : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public CaptureDeviceTypeID() : base()
        {
            // Two octets wide, read as the capture device type number.
            this.FieldName = "Capture Device Type Identifier";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public CaptureDeviceTypeID(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.6.3: 
        /// "This two-octet field shall encode the unique capture device type identifier. 
        /// This identifier is the same as the sensor index number of the SELNELIO mapping."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Zero means the type was not reported; any other value is looked up among the
                // capture device identifiers.
                switch (this.NumericValue)
                {
                    case 0:
                        context = @"Capture Device Type is Unreported.";
                        break;
                    default:
                        // A missing key returns straight away, which skips the shared return
                        // below.
                        if (!SELNELIOMappings.BiometricCaptureDeviceIdentifiers.TryGetValue(this.NumericValue, out context))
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
        /// Subclause 5.6.3: 
        /// "This two-octet field shall encode the unique capture device type identifier. 
        /// This identifier is the same as the sensor index number of the SELNELIO mapping."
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
        /// Subclause 5.6.3:
        /// "This two-octet field shall encode the unique capture device type identifier. 
        /// This identifier is the same as the sensor index number of the SELNELIO mapping."
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            //No actual assertion to make; just an unspecified.
            return AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0u);
        }
    }
}
