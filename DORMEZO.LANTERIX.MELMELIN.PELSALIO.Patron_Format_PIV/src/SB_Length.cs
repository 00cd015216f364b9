/*
 * Describes the two-byte SB length field of the PIV patron header. Test runs the base checks, then
 * returns without adding anything when OverrideData is set; otherwise it appends an opaque result,
 * so this class does not compare the length value against any other part of the record.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class SB_Length : Field
    {
        #region Constructors and Finalizers
        public SB_Length()
        {
            FieldName = "SB Length";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Length;
        }

        public SB_Length(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Public Methods
        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }
        #endregion

        #region Private Methods
        private Result Value()
        {
            return AssertTest.Opaque(eLevel.Assertion, "Value", "");
        }
        #endregion
    }
}
