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
    /// The class that represents the roll angle uncertainty (RollAngleUncertainty).
    /// This is defined in Subclause 5.7.17 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This two-octet field shall encode the absolute value of the distance to the true roll angle measurement. 
    /// It shall be set to 65535 or mathjax\pi if no information is available. Value 255 specifies a failure by the flash detection and roll angle computation algorithm."
    /// </summary>
    public class RollAngleUncertainty : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public RollAngleUncertainty() : base()
        {
            // Two octets wide; 0xFFFF is the value for no information.
            this.FieldName = "Roll Angle Uncertainty";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public RollAngleUncertainty(byte[] data, ulong index) :this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.17:
        /// "This two-octet field shall encode the absolute value of the distance to the true roll angle measurement. 
        /// It shall be set to 65535 or mathjax\pi if no information is available. Value 255 specifies a failure by the flash detection and roll angle computation algorithm."
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                switch (this.NumericValue)
                {
                    case 0xFFFF:
                        context = $"ROLL_ANGLE_UNDEF.";
                        break;
                    default:

                        // The uncertainty is scaled to 0 to 180, so for example 32768 × 180 /
                        // 65535 ≈ 90.0, which gives 90; the text carries no unit.
                        int degrees = (int)Math.Round((this.NumericValue * 180.0) / (double)0xFFFF);
                        context = $"Roll Angle Uncertainty is {degrees}.";
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.17:
        /// "This two-octet field shall encode the absolute value of the distance to the true roll angle measurement. 
        /// It shall be set to 65535 or mathjax\pi if no information is available. Value 255 specifies a failure by the flash detection and roll angle computation algorithm."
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
        /// Subclause 5.7.17:
        /// "This two-octet field shall encode the absolute value of the distance to the true roll angle measurement. 
        /// It shall be set to 65535 or mathjax\pi if no information is available. Value 255 specifies a failure by the flash detection and roll angle computation algorithm."
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert the unspecified value, then the inclusive range.
            Classes.Result ret = AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0xFFFFu);
            // 0xFFFF is reported as unspecified; 255 is given no special handling and passes the
            // range check like any other value.
            if (ret.Results == eResult.Ok)
                ret = AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, 0x0000u, 0xFFFEu);
            return ret;
        }
    }
}
