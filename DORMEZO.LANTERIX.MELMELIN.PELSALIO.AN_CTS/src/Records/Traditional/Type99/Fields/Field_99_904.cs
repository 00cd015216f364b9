/*
 * Reuses Field_XX_904 for this record type. Both constructors only pass through, so the base class
 * supplies all behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    public class Field_99_904 : Field_XX_904
    {
        public Field_99_904()
        {
        }

        public Field_99_904(TaggedField baseField) : base(baseField)
        {
        }
    }
}
