/*
 * Defines the two-byte BDB format owner field of the PIV patron header, built either empty for
 * templating or from a buffer at an offset through the inherited Parse. Test runs the base checks
 * and then, unless OverrideData is set, records one opaque result, so the owner value itself is
 * not range-checked here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class BDB_FormatOwner : Field
    {
        #region Constructors and Finalizers
        public BDB_FormatOwner()
        {
            FieldName = "BDB Format Owner";
            // MinLength and MaxLength are equal, which pins the field to exactly two bytes.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Length;
        }

        public BDB_FormatOwner(byte[] data, ulong index)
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
