/*
 * Holds the body of an extended data area that uses a reserved type, as one variable-length field
 * whose length the caller supplies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.Reserved.Fields
{
    public class Extended_Reserved : Field
    {
        #region Constructors

        public Extended_Reserved()
        {
            FieldName = "Reserved Data Area";
            // Allows 0 to 65535 bytes, so an empty body is within range.
            MinLength = 0;
            MaxLength = 65535;
            SpecialType = eSpecial.None;
        }

        public Extended_Reserved(byte[] data, ulong index, ulong length) : this()
        {
            Data = Parse(data, index, length);
        }
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // Override data leaves only the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// The content is not checked; the result is an opaque L1 entry.
        /// </summary>
        private static Result Value()
        {
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
        #endregion
    }
}
