/*
 * Reuses Field_XX_998 as is for this record type, forwarding the base field through the copying
 * constructor and adding nothing else.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_998 : Field_XX_998
    {
        public Field_16_998()
        {
        }

        public Field_16_998(TaggedField baseField)
            : base(baseField)
        {
            
        }
    }
}
