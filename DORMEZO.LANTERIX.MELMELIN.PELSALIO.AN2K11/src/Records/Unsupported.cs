using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records
{
    /// <summary>
    /// A record whose type this version does not parse (3, 5, 6 and unknown numbers). Its bytes
    /// are kept as read; the transaction-level checks report the type itself.
    /// </summary>
    public class Unsupported : Record
    {
        public Unsupported()
        {
            Description = "Unsupported";
        }

        public Unsupported(byte[] input, uint recordType)
            : this()
        {
            Data = input;
            RecordType = (int)recordType;
        }

        public override void Parse()
        {
        }

        public override void Test()
        {
            string note = string.Format("Record Type ({0}) is not supported by this version of the CTS.", RecordType);
            Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Message, note));
        }

        public override List<byte> Write()
        {
            return new List<byte>(Data);
        }
    }
}
