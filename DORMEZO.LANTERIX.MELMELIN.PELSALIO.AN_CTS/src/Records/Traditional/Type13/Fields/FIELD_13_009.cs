/*
 * Uses Field_XX_009 unchanged for this record type; the copying constructor only forwards the base
 * field, and the empty one leaves everything at its defaults.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_009 : Field_XX_009
    {
        public Field_13_009()
        {
        }

        public Field_13_009(TaggedField baseField)
            : base(baseField)
        {
            
        }
    }
}
