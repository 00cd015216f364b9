/*
 * Describes the mandatory binary length field of a type-7 record; the data constructor sets its
 * fixed metadata and fills it from a raw record buffer.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type07.Fields
{
    public class Field_07_001 : BinaryField
    {
        public Field_07_001()
            : base()
        { }

        public Field_07_001(IList<byte> data, uint index)
            : base()
        {
            this.ContentDescription = "Logical Record Length";
            this.Mnemonic = "LEN";
            this.RecordType = 7;
            this.FieldNumber = 1;
            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.Binary;

            // Copies four bytes starting at index, so index 0 gives bytes 0 to 3 and index 10
            // gives bytes 10 to 13.
            this.Data = ByteUtilities.SubSection(data, (ulong)index, 4, false);
            this.Results = new List<Result>();
        }
    }
}
