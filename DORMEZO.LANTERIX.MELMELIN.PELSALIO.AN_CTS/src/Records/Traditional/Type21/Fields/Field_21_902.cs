/*
 * Reuses Field_XX_902_ANN_An2011 for this record type. Both constructors only pass through, so the
 * base class supplies all behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields
{
    public class Field_21_902 : Field_XX_902_ANN_An2011
    {
        public Field_21_902()
        {
        }

        public Field_21_902(TaggedField baseField) : base(baseField)
        {
        }
    }
}
