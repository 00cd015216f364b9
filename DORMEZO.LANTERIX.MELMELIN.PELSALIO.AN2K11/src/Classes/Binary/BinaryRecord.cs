/*
 * Gives binary records their IDC and their serialized form, both taken from the Fields list. IDC
 * reads the first field whose abbreviation is "IDC", and Write joins every field's bytes in list
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary
{
    public class BinaryRecord : Tagged.Record
    {
        public override uint IDC
        {
            get
            {
                // FirstOrDefault returns 0 when no field has the abbreviation "IDC". If several
                // match, only the first in list order counts.
                return Fields.Where(field => field.Abbreviation == "IDC")
                    .Select(field => ByteUtilities.UnsignedValue(SubFieldUtilities.GetData(field))).FirstOrDefault();
            }
        }

        public override List<byte> Write()
        {
            List<byte> output = new List<byte>();
            // Output order is list order. Nothing is written between fields, so the fields must
            // already sit in their on-disk order.
            foreach (Field field in Fields)
            {
                output.AddRange(field.Write());
            }
            return output;
        }

    }
}
