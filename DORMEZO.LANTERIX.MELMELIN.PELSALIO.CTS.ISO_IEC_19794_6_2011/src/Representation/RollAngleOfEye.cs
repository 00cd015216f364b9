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
    /// The class that represents the roll angle of eye (RollAngleOfEye).
    /// This is defined in Subclause 5.7.16 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This two-octet field shall encode the rotation angle between the projection of the horizontal meridian from the optical axis of the eye 
    /// on the image plane of the imaging device and the horizontal x axis of the iris image. It shall be within the range [0, 360] degrees.
    /// For right eye iris images, the angle is measured from the horizontal meridian in an anti-clockwise direction; for left eye iris images, 
    /// the angle is measured in a clockwise direction. 
    /// The value of this field shall be set to 65535 or mathjax\pi /2 if no information is available."
    /// </summary>
    public class RollAngleOfEye : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public RollAngleOfEye() : base()
        {
            // Two octets wide; 0xFFFF is the value for no information.
            this.FieldName = "Roll Angle of Eye";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public RollAngleOfEye(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.16:
        /// "This two-octet field shall encode the rotation angle between the projection of the horizontal meridian from the optical axis of the eye 
        /// on the image plane of the imaging device and the horizontal x axis of the iris image. It shall be within the range [0, 360] degrees.
        /// For right eye iris images, the angle is measured from the horizontal meridian in an anti-clockwise direction; for left eye iris images, 
        /// the angle is measured in a clockwise direction. 
        /// The value of this field shall be set to 65535 or mathjax\pi /2 if no information is available."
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

                        // The full 16-bit scale maps onto 0 to 360 degrees, so for example 16384 ×
                        // 360 / 65535 ≈ 90.0, which rounds to 90.
                        int degrees = (int)Math.Round((this.NumericValue * 360.0) / (double)0xFFFF);
                        // A result of 0 degrees is written in the plural form.
                        string number = degrees == 1 ? String.Empty : "s";
                        context = $"Roll Angle is {degrees} degree{number}.";
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.16:
        /// "This two-octet field shall encode the rotation angle between the projection of the horizontal meridian from the optical axis of the eye 
        /// on the image plane of the imaging device and the horizontal x axis of the iris image. It shall be within the range [0, 360] degrees.
        /// For right eye iris images, the angle is measured from the horizontal meridian in an anti-clockwise direction; for left eye iris images, 
        /// the angle is measured in a clockwise direction. 
        /// The value of this field shall be set to 65535 or mathjax\pi /2 if no information is available."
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
        /// Subclause 5.7.16:
        /// "This two-octet field shall encode the rotation angle between the projection of the horizontal meridian from the optical axis of the eye 
        /// on the image plane of the imaging device and the horizontal x axis of the iris image. It shall be within the range [0, 360] degrees.
        /// For right eye iris images, the angle is measured from the horizontal meridian in an anti-clockwise direction; for left eye iris images, 
        /// the angle is measured in a clockwise direction. 
        /// The value of this field shall be set to 65535 or mathjax\pi /2 if no information is available."
        /// </summary>
        /// <returns></returns>
        private Classes.Result Value()
        {
            //Assert the unspecified value, then the inclusive range.
            Classes.Result ret = AssertTest.Unspecified(eLevel.L1, "Value", this.Data, 0xFFFFu);
            // 0xFFFF is reported as unspecified; all other values are then checked against 0 to
            // 0xFFFE.
            if (ret.Results == eResult.Ok)
                ret = AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, 0x0000u, 0xFFFEu);
            return ret;
        }
    }
}
