/*
 * Binary counterpart of Deprecated: it keeps InvalidBinary's two-field parsing and critical test,
 * and changes only the Description shown in its note.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public class DeprecatedBinary : InvalidBinary
    {
        public DeprecatedBinary()
        {
            Description = "Deprecated";
        }
        public DeprecatedBinary(byte[] data, uint recType)
            : base(data, recType)
        {
            // Replaces the "Invalid" written by the base constructor.
            Description = "Deprecated";
        }
    }
}
