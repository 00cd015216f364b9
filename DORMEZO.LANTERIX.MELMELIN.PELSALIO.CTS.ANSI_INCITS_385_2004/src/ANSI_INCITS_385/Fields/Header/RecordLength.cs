/*
 * Describes the four-byte record-length field. Unlike its neighbors it gets the RecordLength
 * special kind instead of Numeric. Its Value check is opaque: it records an entry under assertion
 * 3 of table 2 without comparing Data to anything. AutoFix and GetTemplate write the same fixed
 * four-byte default.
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
    public class RecordLength : Field
    {
        #region Constructors
        public RecordLength() : base()
        {
            FieldName = "Record Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RecordLength;
        }

        public RecordLength(Byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            String assertion = ANSI_INCITS_385.GetBaseFormatTable2Assertion(3);
            // An empty message is passed because nothing is compared here, so the stored length is
            // not checked by this method.
            return AssertTest.Opaque(eLevel.Standard, assertion, "");
        }

        public override void AutoFix()
        {
            Data = new Byte[] {0, 0, 0, 46};
        }

        public override void GetTemplate()
        {
           AutoFix();
        }
    }
}
