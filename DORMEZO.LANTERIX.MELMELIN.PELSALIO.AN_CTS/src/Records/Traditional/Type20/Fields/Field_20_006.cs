/*
 * Reuses Field_XX_006 for this record type. Both constructors only pass through, so the base class
 * supplies all behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_006 : Field_XX_006
    {
        public Field_20_006()
        {
        }

        public Field_20_006(TaggedField baseField) : base(baseField)
        {
        }
    }
}
