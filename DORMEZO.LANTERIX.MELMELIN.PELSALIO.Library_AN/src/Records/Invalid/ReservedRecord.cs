/*
 * Labels a tagged record "Reserved", which the inherited Invalid test reports as a critical
 * record-type result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class ReservedRecord : Invalid
    {
        public ReservedRecord() {
            this.Description = "Reserved";
        }
        public ReservedRecord(byte[] input, uint type) : this() {
            this.Data = input;
            this.RecordType = type;
        }
    }
}
