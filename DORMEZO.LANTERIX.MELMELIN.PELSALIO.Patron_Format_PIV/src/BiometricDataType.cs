/*
 * Represents the one-byte biometric data type field, constructed empty for templates or parsed
 * from a buffer at a given offset. Test runs the base checks and then, when no OverrideData is
 * present, adds an opaque result instead of checking the value; with no GetTemplate override,
 * templating falls to the base Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class BiometricDataType : Field
    {
        #region Constructors and Finalizers
        public BiometricDataType()
        {
            FieldName = "Biometric Data Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Length;
        }

        public BiometricDataType(byte[] data, ulong index)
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
