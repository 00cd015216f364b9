/*
 * Treats an opaque security block as one Opaque field. Parse records the start and the buffer,
 * adds that field, and returns the offset just past the block.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque.Fields;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Opaque
{
    public class Opaque : SecurityFormat
    {
        public Opaque()
        {
            Fields = new List<Field>();
            Results = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result>();
        }

        public override eBIRType BIRType => eBIRType.Opaque;
        public override string Name => "Opaque Security Block";
        public override ulong Parse(byte[] data, ulong index, ulong length)
        {
            StartIdx = index;
            Data = data;

            // Fields is never cleared, so repeated Parse calls accumulate fields.
            Fields.Add(new Fields.Opaque(Data, index, length));

            // For example, index 10 and length 20 return 30.
            return index + length;
        }

    }
}
