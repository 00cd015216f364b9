using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    /// <summary>
    /// Field 26: Pixel Depth
    /// Version Number: ANSI/INCITS 381-2004
    /// </summary>
    public class PixelDepth : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PixelDepth()
        {
            // Name of the Field
            FieldName = "Pixel Depth";

            // Minimum Length
            MinLength = 1u;

            // Maximum Length
            MaxLength = 1u;

            // Special Type
            SpecialType = eSpecial.ImageBitDepth;
        }

        /// <summary>
        /// Constructor that seeds with data
        /// </summary>
        /// <param name="data">Byte array containing a buffer of data</param>
        /// <param name="index">Zero based index where Field resides within the buffer</param>
        public PixelDepth(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) { }

            else
            {
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            String assertion = String.Format("{0}: Value", ANSI_INCITS_381.GetPIVFormattedAssertion(26));
            return AssertTest.Equal(eLevel.L1, assertion, Data, 8u);
        }

        public override void GetTemplate()
        {
            AutoFix();
        }

        public override void AutoFix()
        {
            Data = new byte[] { 8 }; // 8 bits per pixel
        }
    }
}
