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
    /// The class that represents the iris image property bit (IrisImagePropertyBit).
    /// This is defined in Subclause 5.7.11 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This one-octet field shall encode the additional information of an iris image."
    /// </summary>
    public class IrisImagePropertyBit : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public IrisImagePropertyBit() : base()
        {
            // One octet holding four 2-bit subfields: bits 0-1 horizontal, 2-3 vertical, 4-5
            // reserved and 6-7 compression.
            this.FieldName = "Iris Image Property Bit";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public IrisImagePropertyBit(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.11:
        /// "This one-octet field shall encode the additional information of an iris image."
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                // Both 0 and 3 fall to the undefined text, because only 1 and 2 are named.
                string nhorz = this.NumericHorizontalOrientation == 1 ? $"HORZ_ORIENTATION_BASE." : this.NumericHorizontalOrientation == 2 ? $"HORZ_ORIENTATION_FLIPPED." : $"ORIENTATION_UNDEF.";
                string nvert = this.NumericVerticalOrientation == 1 ? $"VERT_ORIENTATION_BASE." : this.NumericVerticalOrientation == 2 ? $"VERT_ORIENTATION_FLIPPED." : $"ORIENTATION_UNDEF.";
                // This text is fixed and does not reflect NumericReserved, so a non-zero reserved
                // value still prints the default wording.
                string nreserved = $"Reserved by SC 37 for future use; default to 0,0.";
                string ncompression = this.NumericCompressionHistory == 1 ? $"PREVIOUS_COMPRESSION_LOSSLESS_OR_NONE." : this.NumericCompressionHistory == 2 ? $"PREVIOUS_COMPRESSION_LOSSY." : $"PREVIOUS_COMPRESSION_UNDEF.";

                //Return the String.
                return $"Horizontal Orientation: {nhorz}{System.Environment.NewLine}{System.Environment.NewLine}Vertical Orientation: {nvert}{System.Environment.NewLine}{System.Environment.NewLine}Reserved: {nreserved}{System.Environment.NewLine}{System.Environment.NewLine}Compression History: {ncompression}";
            }
        }

        /// <summary>
        /// Since Compression History is in the last two bits in the "subtype", we right-shift the entire byte 6 bits to 
        /// force it into bits 0 and 1, and then mask it with the 2-bit-cap value of 3 to normalize the remaining two bits.
        /// The result is the value of the two masked bits as a singular litte-endian-base-10 representation.  
        /// </summary>
        uint NumericCompressionHistory
        {
            get
            {
                // For example, 0x45 (binary 0100 0101) shifted right by 6 gives 1, so compression
                // is lossless or none.
                return (this.NumericValue >> 6) & 0x3;
            }
        }

        /// <summary>
        /// Since Horizontal Orientation is in the first two bits in the "subtype", we mask the entire byte with the 
        /// 2-bit-cap value of 3 to extract these bits into the numeric result.                  
        /// </summary>
        uint NumericHorizontalOrientation
        {
            get
            {
                // For example, 0x45 & 0x3 gives 1, the base horizontal orientation.
                return (this.NumericValue & 0x3);
            }
        }

        /// <summary>
        /// Since Reserved is in the 4 & 5 bits in the "subtype", we right-shift the entire byte 4 bits to get them
        /// to bits 0 & 1, and then we mask the entire thing with the 2-bit-cap value of 3 to normalize the remaining values.
        /// </summary>
        uint NumericReserved
        {
            get
            {
                // For example, 0x45 shifted right by 4 gives 0x4, and & 0x3 gives 0, the required
                // reserved default.
                return (this.NumericValue >> 4) & 0x3;
            }
        }

        /// <summary>
        /// Since Vertical Orientation is in bits 2 & 3 (after Horizontal Orientation), we right-shift 2 bits to place the value into the first
        /// two bits, and then we mask the value will the two-bit-cap value of 3.
        /// </summary>
        uint NumericVerticalOrientation
        {
            get
            {
                // For example, 0x45 shifted right by 2 gives 0x11, and & 0x3 gives 1, the base
                // vertical orientation.
                return (this.NumericValue >> 2) & 0x3;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.11:
        /// "This one-octet field shall encode the additional information of an iris image."
        /// </summary>
        public override void Test()
        {
            //base testing.
            base.Test();

            // If the data was overriden, it cannot be tested.
            if (this.OverrideData != null) return;

            //Test & store the result. 
            this.Results.Add(TestHoriz(this.NumericHorizontalOrientation));
            // Each subfield adds its own result, so one byte always adds four entries to Results.
            this.Results.Add(TestVert(this.NumericVerticalOrientation));
            this.Results.Add(TestReserved(this.NumericReserved));
            // The results are added in the order horizontal, vertical, reserved, compression,
            // which is not the bit order.
            this.Results.Add(TestCompression(this.NumericCompressionHistory));
        }

        /// <summary>
        /// Subclause 5.7.11
        /// "b8, b7 - Compression History: 
        /// "jj' shall specify whether 
        /// the iris image has previously been compressed or not;
        /// "00" shall specify UNDEFINED, 
        /// "01" shall specify LOSSLESS_OR_NONE;
        /// "10" shall specify LOSSY."
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static Result TestCompression(uint value)
        {
            // Assert the enumerated range; this will handle the exlusions, which in this case is just the 0x00 values.
            uint[] enumerated = { 0x01, 0x02 };
            // A value of 0 stops at this check; 3 passes it and is then rejected by MemberOf.
            Result res = AssertTest.Unspecified(eLevel.L1, "Compression History", value, 0u); // 00 is exluded because it means undef.
            return res.Results == eResult.Ok ? AssertTest.MemberOf(eLevel.L1, "Compression History", value, enumerated) : res;
        }

        /// <summary>
        /// Subclause 5.7.11
        /// "b3, b2 - Horizontal Orientation: 
        /// "jj" shall specify horizontal orientation for the region, hh being the MSB;
        /// "00" shall specify that orientation of the iris in the horizontal axis is not defined; 
        /// "01" shall specify that the horizontal orientation matches that of the base image capture device; 
        /// "10" shall specify an orientation in the horizontal axis that does not match that of the base image capture device."
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static Result TestHoriz(uint value)
        {
            // Assert the enumerated range; this will handle the exlusions, which in this case is just the 0x00 values.
            uint[] enumerated = { 0x01, 0x02 };
            // The same two-step check as for compression: 0 is unspecified, 1 and 2 pass, and 3
            // fails membership.
            Result res = AssertTest.Unspecified(eLevel.L1, "Horizontal Orientation", value, 0u); // 00 is exluded because it means undef.
            return res.Results == eResult.Ok ? AssertTest.MemberOf(eLevel.L1, "Horizontal Orientation", value, enumerated) : res;
        }

        /// <summary>
        /// Subclause 5.7.11
        /// "b5, b4 - Reserved bits for future use:
        /// "00" shall be the default value;
        /// "11, 10, and 01" shall be reserved for future use."
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static Result TestReserved(uint value)
        {
            // Assert that the value is 0x00.
            return AssertTest.Equal(eLevel.L1, "Reserved", value, 0);
        }

        /// <summary>
        /// Subclause 5.7.11, Vertical Orientation:
        /// "00" is undefined and excluded;
        /// "01" matches the base image capture device;
        /// "10" is flipped relative to the base image capture device.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static Result TestVert(uint value)
        {
            // Assert the enumerated range; this will handle the exlusions, which in this case is just the 0x00 values.
            uint[] enumerated = { 0x01, 0x02 };
            // Shares the rule of the horizontal check: 0 is unspecified, 1 and 2 pass, and 3 fails
            // membership.
            Result res = AssertTest.Unspecified(eLevel.L1, "Vertical Orientation", value, 0u); // 00 is exluded because it means undef.
            return res.Results == eResult.Ok ? AssertTest.MemberOf(eLevel.L1, "Vertical Orientation", value, enumerated) : res;
        }
    }
}
