using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation
{
    /// <summary>
    /// Field 30: Finger/Palm Image Data
    /// Version Number: ANSI/INCITS 381-2004
    /// </summary>
    public class Finger_PalmImageData : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Finger_PalmImageData()
        {
            // Name of the Field
            FieldName = "Finger/Palm Image Data";

            // Minimum Length
            MinLength = 0u;

            // Maximum Length
            MaxLength = 4294967281u;

            // Special Type
            SpecialType = eSpecial.Image;
        }

        /// <summary>
        /// Constructor that seeds with data
        /// </summary>
        /// <param name="data">Byte array containing a buffer of data</param>
        /// <param name="index">Zero based index where Field resides within the buffer</param>
        /// <param name="length">Number of bytes the Field occupies</param>
        public Finger_PalmImageData(byte[] data, ulong index, ulong length)
            : this()
        {
            Data = Parse(data, index, length);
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
            return AssertTest.Opaque(eLevel.L1,
                                     "Assertion 30: Value",
                                     "");
        }
    }
}
