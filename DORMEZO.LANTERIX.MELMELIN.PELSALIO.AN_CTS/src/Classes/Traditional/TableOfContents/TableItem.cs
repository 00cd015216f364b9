/*
 * Holds one table-of-contents entry: a record type, that record's length, and a number that
 * ToString labels CRC for type 1 and IDC for every other type.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TableOfContents
{
    public class TableItem
    {
        public uint IdcOrCrc { get; set; }
        public uint Length { get; set; }
        public uint RecordType { get; set; }
        
        public TableItem()
        {
            RecordType = 0;
            Length = 0;
            IdcOrCrc = 0;
        }

        public TableItem(uint type, uint len, uint idc)
        {
            RecordType = type;
            Length = len;
            IdcOrCrc = idc;

        }

        public override string ToString()
        {
            var idctype = "IDC";
            // For example, type 1 with value 7 and length 0 prints "Type: 1 CRC: 7 Length: 0".
            if (RecordType == 1)
                idctype = "CRC";

            return string.Format("Type: {0} {1}: {2} Length: {3}", RecordType, idctype, IdcOrCrc, Length);
        }
    }

}
