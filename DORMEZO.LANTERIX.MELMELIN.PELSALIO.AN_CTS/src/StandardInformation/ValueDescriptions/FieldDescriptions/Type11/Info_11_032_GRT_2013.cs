/*
 * Applies the free-text reference rules to record type 11, field 32, keeping the inherited Unicode
 * format and Opaque value test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_032_GRT_2013 : Info_XX_998_GRT_2011
    {
        public override uint FieldNumber { get { return 32; } }
        public override uint RecordType { get { return 11; } }

        public Info_11_032_GRT_2013() : base() { }
    }
}
