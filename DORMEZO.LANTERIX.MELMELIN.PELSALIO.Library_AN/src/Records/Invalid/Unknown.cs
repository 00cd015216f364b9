/*
 * Holds unrecognized record bytes as an opaque block: parsing adds no fields, the test files a
 * critical result, and writing returns the stored bytes unchanged.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class Unknown : TaggedRecord
    {
        public Unknown()
        {
            this.Description = "Unknown";
        }

        public Unknown(byte[] input, uint type) : this() {
            this.Data = input;
            this.RecordType = type;
        }

        public override string Title
        {
            get
            {
                // Embeds ToString, e.g. "Unknown Record Type - Unknown Data of Length: 12".
                return string.Format("Unknown Record Type - {0}", this.ToString());
            }
        }

        /// <summary>
        /// Overrides the tagged parse, which would split Data into fields.
        /// </summary>
        public override void Parse()
        {
            // No field parsing is performed.
        }

        public override void Test()
        {
            string note = string.Format("{0} is not accounted for properly in the Transaction Contents.", this.ToString());
            this.Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Critical, note));
        }

        public override string ToString()
        {
            return string.Format("Unknown Data of Length: {0}", this.Data.Length);
        }

        /// <summary>
        /// Bypasses TaggedRecord.Write, which replaces the last byte with the field separator, so
        /// the bytes go out exactly as they were stored.
        /// </summary>
        public override List<byte> Write()
        {
            List<byte> bytes = new List<byte>();
            bytes.AddRange(this.Data);
            return bytes;
        }
    }
}
