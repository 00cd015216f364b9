/*
 * Keeps a valid but unsupported record type: the inherited tagged parser still runs, the test adds
 * only a message-level result, and writing returns the stored bytes verbatim.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class Unsupported : TaggedRecord
    {
        public Unsupported()
        {
            this.Description = "Unsupported";
        }

        public Unsupported(byte[] input, uint type) : this()
        {
            this.Data = input;
            this.RecordType = type;
        }

        public override string Title
        {
            get
            {
                return string.Format("**Partially Supported Record Type {0}**", this.RecordType);
            }
        }

        public override void Test()
        {
            string note = string.Format("Record Type ({0}) is a valid record type, but is not supported by this version of the the CTS.", this.RecordType);
            // Filed as a Message, unlike the Critical result that the Invalid types and Unknown
            // add.
            this.Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Message, note));
        }

        /// <summary>
        /// Writes Data rather than the parsed fields, which skips TaggedRecord.Write's replacement
        /// of the final byte.
        /// </summary>
        public override List<byte> Write()
        {
            List<byte> bytes = new List<byte>();
            bytes.AddRange(this.Data);
            return bytes;
        }
    }
}
