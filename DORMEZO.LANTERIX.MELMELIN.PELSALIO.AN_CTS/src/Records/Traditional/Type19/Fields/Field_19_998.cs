/*
 * Reuses the common Field_XX_998 definition for record type 19 without change; both constructors
 * pass straight through to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_998 : Field_XX_998
    {
        public Field_19_998()
            : base()
        {
        }

        public Field_19_998(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
