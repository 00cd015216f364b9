/*
 * Record types that must not appear in a transaction. The raw bytes are kept as read, written back
 * unchanged and never parsed into fields, and testing adds a single transaction-level failure
 * naming the record type and its description. FutureRecord changes only that description.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Invalid
{
    public abstract class Invalid : TaggedRecord
    {
        protected Invalid()
        {
            Description = "Invalid";
        }

        protected Invalid(byte[] input, uint type)
            : this()
        {
            Data = input;
            RecordType = type;
        }

        /// <summary>
        /// 	Writes a Invalid Data File.
        /// </summary>
        /// <returns>List of Bytes that represent the Invalid Data File.</returns>
        public override List<byte> Write()
        {
            // Data is emitted as is, so the output length equals Data.Length.
            var answer = new List<byte>();
            answer.AddRange(Data);
            return answer;
        }

        public override string ToString()
        {
            var ans = string.Format("Record Type {0}: {1} - Length: {2}", RecordType, Description, Data.Length);
            return ans;
        }

        /// <summary>
        /// Left empty, so the bytes are never split into tagged fields.
        /// </summary>
        public override void Parse()
        {
        }

        public override void Test()
        {
            var output = string.Format("Record Type ({0}) is {1} in the base standard, and must not be present in the transaction.", RecordType, Description);
            Results.Add(new Result(eLevel.Transaction, "Valid Record Type", eResult.FAIL, output));
        }
    }

    public class FutureRecord : Invalid
    {
        public FutureRecord()
        {
            // Runs after Invalid's constructor and replaces its "Invalid" description; this text
            // also appears in the failure message.
            Description = "Reserved for Future Versions";
        }

        public FutureRecord(byte[] input, uint type)
            : this()
        {
            Data = input;
            RecordType = type;
        }
    }
}
