using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation
{
    /// <summary>
    /// Field 29: Reserved
    /// Version Number: ANSI/INCITS 381-2004
    /// </summary>
    public class RepresentationReserved : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RepresentationReserved()
        {
            // Name of the Field
            FieldName = "Reserved";

            // Minimum Length
            MinLength = 1u;

            // Maximum Length
            MaxLength = 1u;

            // Special Type
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor that seeds with data
        /// </summary>
        /// <param name="data">Byte array containing a buffer of data</param>
        /// <param name="index">Zero based index where Field resides within the buffer</param>
        public RepresentationReserved(byte[] data, ulong index)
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
            return AssertTest.Equal(eLevel.L1, 
                                    "Assertion 29: Value", 
                                    Data, 
                                    0u);
        }

        public override void AutoFix()
        {
            byte[] data = new byte[1];
            Data = data;
        }

        public override void GetTemplate()
        {
            AutoFix();
        }
    }
}
