/*
 * Labels a tagged record "Reserved for Future Versions", which the inherited Invalid test reports
 * as a critical record-type result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class FutureRecord : Invalid
    {
        public FutureRecord() {
            this.Description = "Reserved for Future Versions";
        }
        public FutureRecord(byte[] input, uint type) : this() {
            this.Data = input;
            this.RecordType = type;
        }
    }
}
