/*
 * Holds the four-byte identifier at the start of the record and checks it against the characters
 * F, A, C followed by a null byte. The parsing constructor first runs the parameterless one, so
 * the name, the fixed length of 4 and the numeric kind are set before Parse reads from the given
 * offset. Test adds one equality result, and AutoFix and GetTemplate both restore the expected
 * bytes.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Header
{
    public class FormatIdentifier : Field
    {
        readonly Byte[] _valid = { (Byte)'F', (Byte)'A', (Byte)'C', (Byte)'\0' };
        #region Constructors
        public FormatIdentifier() : base()
        {
            FieldName = "Format Identifier";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.Numeric;
        }

        public FormatIdentifier(Byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            // Once OverrideData is set, only base.Test runs and the equality result is left out.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            String assertion = ANSI_INCITS_385.GetBaseFormatTable2Assertion(1);
            return AssertTest.Equal(eLevel.Standard, assertion, Data, _valid, bReverseArray: true);
        }

        public override void AutoFix()
        {
            this.Data = _valid;
        }

        public override void GetTemplate()
        {
            AutoFix();
        }
    }
}
