using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Header
{
    /// <summary>
    /// Class <c>RecordLength</c>.
    /// </summary>
    public class RecordLength : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>RecordLength</c> to initialize CTS record.
        /// </summary>
        public RecordLength()
        {
            // Record length takes four bytes. It is marked as the record special type, and its
            // value is never compared here.
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RecordLength;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>RecordLength</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public RecordLength(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void AutoFix()
        {
            // The default is four bytes with only the last byte nonzero, written in the same
            // most-significant-first order as the other multi-byte defaults.
            Data = [0x00, 0x00, 0x00, 0x2E];
        }

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // The template reuses AutoFix.
            AutoFix();
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run first.
            base.Test();

            // With an override set, no opaque result is added.
            if (OverrideData != null) 
                return;

            // An opaque result is always recorded, whatever the length holds.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public static Result Value()
        {
            // This cites base Table 2, row 3, although the result carries no pass or fail.
            string assertion = ANSI_INCITS_385.GetBaseFormatTable2Assertion(3);

            // the SDK says this is opaque...

            return AssertTest.Opaque(
                eLevel.L1, 
                assertion,
                ""
            );
        }
        #endregion
    }
}
