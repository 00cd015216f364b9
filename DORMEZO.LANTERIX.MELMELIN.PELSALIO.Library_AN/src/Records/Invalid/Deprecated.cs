/*
 * Labels a tagged record "Deprecated", so the inherited Invalid test reports its type as
 * deprecated and critical.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class Deprecated : Invalid
    {
        public Deprecated() {
            this.Description = "Deprecated";
        }
        public Deprecated(byte[] input, uint type): this() {
            this.Data = input;
            this.RecordType = type;
        }
    }
}
