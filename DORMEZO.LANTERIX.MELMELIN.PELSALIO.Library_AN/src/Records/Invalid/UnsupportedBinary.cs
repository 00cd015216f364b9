/*
 * Binary record whose note calls its type partially supported and possibly not fully tested, while
 * InvalidBinary still files a Critical result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class UnsupportedBinary : InvalidBinary
    {
        public UnsupportedBinary()
        {
            Description = "Partially Supported";
            Restriction = "may not be fully tested";
        }

        public UnsupportedBinary(byte[] data, uint recType)
            : base(data, recType)
        {
            // Set after the base constructor, replacing its "Invalid" and "must not be present"
            // texts.
            Description = "Partially Supported";
            Restriction = "may not be fully tested";
        }
    }
}
