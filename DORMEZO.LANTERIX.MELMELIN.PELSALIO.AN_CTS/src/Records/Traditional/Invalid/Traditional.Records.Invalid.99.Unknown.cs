/*
 * Record of unrecognised type: it keeps its raw bytes, writes them back unchanged and skips
 * parsing, and testing adds one transaction-level failure saying the data is not accounted for in
 * the transaction's table of contents.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Invalid
{
    public class Unknown : TaggedRecord
    {
        public Unknown()
        {
            Description = "Unknown";
        }

        public Unknown(byte[] input, uint type)
            : this()
        {
            Data = input;
            RecordType = type;
        }

        public override string Title
        {
            // Title and the failure message both reuse ToString, which reports only the byte
            // count; for example, 40 bytes give "Unknown Record Type - Unknown Data of Length:
            // 40".
            get { return string.Format("Unknown Record Type - {0}", ToString()); }
        }

        /// <summary>
        /// Writes a Invalid Data File.
        /// </summary>
        /// <returns>List of Bytes that represent the Invalid Data File.</returns>
        public override List<byte> Write()
        {
            var answer = new List<byte>();
            answer.AddRange(Data);
            return answer;
        }

        public override string ToString()
        {
            var ans = string.Format("Unknown Data of Length: {0}", Data.Length);
            return ans;
        }

        /// <summary>
        /// Empty, so no tagged fields are produced from the bytes.
        /// </summary>
        public override void Parse()
        {
        }

        public override void Test()
        {
            var output = string.Format("{0} is not accounted for properly in the Table of Contents of the Transaction.",
                ToString());
            Results.Add(new Result(eLevel.Transaction, "Valid Record Type", eResult.FAIL, output));
        }
    }
}
