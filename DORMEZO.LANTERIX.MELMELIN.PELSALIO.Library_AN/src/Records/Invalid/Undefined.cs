/*
 * Labels a tagged record "Undefined", which the inherited Invalid test reports as a critical
 * record-type result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class Undefined : Invalid
    {
        public Undefined() {
            this.Description = "Undefined";
        }
        public Undefined(byte[] input, uint type) : this() {
            this.Data = input;
            this.RecordType = type;
        }
    }
}
