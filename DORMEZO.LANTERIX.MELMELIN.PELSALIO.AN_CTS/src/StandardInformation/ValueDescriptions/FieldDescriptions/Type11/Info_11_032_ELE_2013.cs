/*
 * Reuses the elevation format and range for record type 11, field 32, by overriding both numbers.
 * It uses the parameterless base constructor because the record type is constant.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_032_ELE_2013 : Info_XX_998_ELE_2011
    {
        public override uint FieldNumber { get { return 32; } }
        public override uint RecordType { get { return 11; } }

        public Info_11_032_ELE_2013() : base() { }
    }
}
