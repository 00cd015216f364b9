/*
 * Represents the one-byte patron header version, which Test expects to equal 3. After the base
 * checks, and only when OverrideData is null, Value passes Data and 3 to AssertTest.Equal, and
 * GetTemplate writes that same byte so a template-built field passes.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
    public class PatronHeaderVersion : Field
    {
        #region Constructors and Finalizers
        public PatronHeaderVersion()
        {
            FieldName = "Patron Header Version";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Length;
        }

        public PatronHeaderVersion(byte[] data, ulong index)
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
            return AssertTest.Equal(eLevel.Assertion,
                                    "Value",
                                    Data,
                                    3u);
        }
        #endregion

        #region Overrides of Field

        public override void GetTemplate()
        {
            // A one-element list converted to an array gives the single byte 3, matching the value
            // Value compares against.
            Data = new List<byte> {3}.ToArray();
        }
        #endregion
    }
}
