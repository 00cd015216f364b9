/*
 * Parses an extended data area whose type is reserved into a type code, a length, and a single
 * reserved field holding whatever follows. Its test always adds an error, so such an area is
 * flagged whatever its content.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.Reserved.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.Reserved
{
    public class ReservedArea : ExtendedData
    {
        #region Objects and Variables
        #endregion

        #region Accessors
        #endregion

        #region Constructors
        public ReservedArea()
        {
            Fields = new List<Field>();
            Results = new List<Result>();
        }

        public ReservedArea(byte[] data, ulong index)
        {
            Parse(data, index);
        }
        #endregion

        #region Methods
        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
            ExtendedDataAreaLength extendedDataAreaLength = new ExtendedDataAreaLength(data, index + Length);
            Fields.Add(extendedDataAreaLength);

            // At this point Length counts the two header fields. A declared length smaller than
            // that leaves no body, and returning here keeps the unsigned subtraction below from
            // wrapping.
            if (extendedDataAreaLength.NumericValue < Length)
                return;

            // If the header took 4 bytes and the declared length is 10, the reserved field takes
            // the remaining 6 bytes.
            ulong length = extendedDataAreaLength.NumericValue - Length;
            Fields.Add(new Extended_Reserved(data, index + Length, length));
        }

        public override void Test()
        {
            base.Test();

            Results.Add(Reserved());
        }

        /// <summary>
        /// An unconditional L2 error: the area fails only because it is present.
        /// </summary>
        private static Result Reserved()
        {
            return new Result(eLevel.L2, "Reserved Value Extended Data Area Found", eResult.Error, "Extended Data Area using a Reserved value is not allowed.");
        }
        #endregion
    }
}
