/*
 * Applies Field_XX_001 unchanged to this record type; the copying constructor forwards the base
 * field, and no member is added or overridden.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_001 : Field_XX_001
    {
        public Field_18_001()
        {
        }

        public Field_18_001(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
