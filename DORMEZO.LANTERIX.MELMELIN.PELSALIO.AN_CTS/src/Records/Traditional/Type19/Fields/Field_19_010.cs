/*
 * Reuses Field_XX_010 for this record type. Both constructors only pass through, so the base class
 * supplies all behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_010 : Field_XX_010
    {
        public Field_19_010()
        {
        }

        public Field_19_010(TaggedField baseField) : base(baseField)
        {
        }
    }
}
