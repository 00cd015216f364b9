/*
 * Reuses Field_XX_995 for this record type. Both constructors only pass through, so the base class
 * supplies all behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_995 : Field_XX_995
    {
        public Field_17_995()
        {
        }

        public Field_17_995(TaggedField baseField) : base(baseField)
        {
        }
    }
}
