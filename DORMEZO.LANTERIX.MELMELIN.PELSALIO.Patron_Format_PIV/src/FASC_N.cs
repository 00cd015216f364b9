/*
 * Models the 25-byte FASC-N field with equal minimum and maximum lengths, constructed either empty
 * or from a buffer and offset through the inherited Parse. Its Test performs the base checks and,
 * when OverrideData is null, appends one opaque result, so none of the 25 bytes is validated by
 * this class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class FASC_N : Field
    {
        #region Constructors and Finalizers
        public FASC_N()
        {
            FieldName = "FASC-N";
            MinLength = 25;
            MaxLength = 25;
            SpecialType = eSpecial.Length;
        }

        public FASC_N(byte[] data, ulong index)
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
