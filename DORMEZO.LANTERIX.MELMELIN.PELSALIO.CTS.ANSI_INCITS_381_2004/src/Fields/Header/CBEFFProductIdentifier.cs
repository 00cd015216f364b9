using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header
{
    /// <summary>
    /// Field 4: CBEFF Product Identifier
    /// Version Number: ANSI/INCITS 381-2004
    /// </summary>
    public class CBEFFProductIdentifier : Field
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CBEFFProductIdentifier()
        {
            // Name of the Field
            FieldName = "CBEFF Product Identifier";

            // Minimum Length
            MinLength = 4u;

            // Maximum Length
            MaxLength = 4u;

            // Special Type
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor that seeds with data
        /// </summary>
        /// <param name="data">Byte array containing a buffer of data</param>
        /// <param name="index">Zero based index where Field resides within the buffer</param>
        public CBEFFProductIdentifier(byte[] data, ulong index)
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
            return AssertTest.Opaque(eLevel.L1,
                                     "Assertion 4: Values not Present in Standard",
                                     "");
        }
    }
}
