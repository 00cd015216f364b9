/*
 * Describes the eighteen-byte creator field, whose MinLength and MaxLength match so its width is
 * fixed. Test runs the base checks and, when OverrideData is null, adds a single opaque result
 * from AssertTest.Opaque, leaving the bytes themselves unchecked by this class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class Creator : Field
    {
        #region Constructors and Finalizers
        public Creator()
        {
            FieldName = "Creator";
            MinLength = 18;
            MaxLength = 18;
            SpecialType = eSpecial.Length;
        }

        public Creator(byte[] data, ulong index)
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
