/*
 * Reads the mandatory single-byte field 4 of record type 8 from a raw byte list at a given offset.
 * It wraps the byte in one binary subfield holding one information item and starts with an empty
 * result list for later tests.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type08.Fields
{
    ///<summary>
    /// Signature Representation Type
    ///</summary>
    public class Field_08_004 : BinaryField
    {
        public Field_08_004() { }

        public Field_08_004( IList<byte> data, uint index )
        {
            Name = "Signature Representation Type";
            Abbreviation = "SRT";
            RecordType = 8;
            FieldNumber = 4;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;

            // Takes exactly one byte, starting at index.
            var binaryInfoItem = new BinaryInformationItem( ByteUtilities.SubSection( data, index, 1 ) );
            var binarySubField = new BinarySubField();
            binarySubField.InformationItems.Add( binaryInfoItem );
            SubFields = new List<SubField>() { binarySubField };

            // Starts with no results, so later tests have a list to add to.
            Results = new List<Result>();
        }
    }
}
