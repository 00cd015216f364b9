using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Header
{
    /// <summary>
    /// Class <c>FormatIdentifier</c>.
    /// </summary>
    public class FormatIdentifier : Field
    {
        #region Fields

        /// <summary>
        /// The header must match these four bytes exactly. AutoFix writes this same array, and
        /// Value compares against it.
        /// </summary>
        private readonly byte[] _valid = [0x46, 0x41, 0x43, 0x00];
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>FormatIdentifier</c> to initialize CTS record.
        /// </summary>
        public FormatIdentifier()
        {
            // The identifier is always four bytes, which matches the length of the valid array.
            FieldName = "Format Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>FormatIdentifier</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public FormatIdentifier(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void AutoFix()
        {
            // This assigns the shared array itself, so changes made through Data can also reach
            // the reference used by Value.
            Data = _valid;
        }

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // The template reuses AutoFix, so new records carry the expected identifier.
            AutoFix();
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run first.
            base.Test();

            // An override skips the exact-match check.
            if (OverrideData != null) 
                return;

            // This passes only when all four bytes match.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // This cites base Table 2, row 1.
            string assertion = ANSI_INCITS_385.GetBaseFormatTable2Assertion(1);

            // Every byte must equal the valid array. A single differing byte fails.
            return AssertTest.Equal(
                eLevel.L1,
                assertion,
                Data,
                _valid,
                true
            );
        }
        #endregion
    }
}
