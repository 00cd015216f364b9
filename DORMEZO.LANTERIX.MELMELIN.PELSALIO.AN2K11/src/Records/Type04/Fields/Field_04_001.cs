using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04.Fields
{
    public class Field_04_001 : BinaryField
    {
        public Field_04_001()
        {
        }

        public Field_04_001(IList<byte> data, uint index)
        {
            Name = "Logical Record Length";
            Abbreviation = "LEN";
            RecordType = 4;
            FieldNumber = 1;
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.Binary;

            BinaryInformationItem infItem = new BinaryInformationItem(
                ByteUtilities.SubSection(data, index, 4, false));
            BinarySubField subField = new BinarySubField();
            subField.InformationItems.Add(infItem);
            SubFields = new List<SubField> {subField};
            Results = new List<Result>();
        }
    }
}
