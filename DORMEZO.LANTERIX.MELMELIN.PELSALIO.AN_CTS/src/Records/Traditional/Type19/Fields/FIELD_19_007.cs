/*
 * Uses Field_XX_007 unchanged here, so this field gets the same mandatory numeric checks: 2 to 5
 * characters and a value from 10 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_007 : Field_XX_007
    {
        public Field_19_007()
        {
        }

        public Field_19_007(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
