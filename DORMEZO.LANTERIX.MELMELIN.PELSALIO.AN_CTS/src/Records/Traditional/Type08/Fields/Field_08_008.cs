/*
 * Cuts a block of bytes, of a length the caller gives, out of a binary record as a mandatory
 * binary field. Test adds nothing, so the field keeps the empty result list made at construction.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08.Fields
{
    public class Field_08_008 : BinaryField
    {
        public Field_08_008()
        {
        }

        public Field_08_008(IList<byte> data, uint index, uint length)
        {
            ContentDescription = "Signature Image Data";
            Mnemonic = "DATA";
            RecordType = 8;
            FieldNumber = 8;
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;
            // The caller gives the length, so the slice spans from index to index plus length and
            // is not of fixed width.
            Data = ByteUtilities.SubSection(data, index, length, false);
            Results = new List<Result>();
        }

        public override void Test()
        {
        }
    }
}
