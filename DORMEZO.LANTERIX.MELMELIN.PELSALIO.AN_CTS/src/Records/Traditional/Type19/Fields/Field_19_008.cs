/*
 * Reuses the common scale-units field for record type 19 without change; both constructors pass
 * straight through to Field_XX_008, which sets the metadata and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_008 : Field_XX_008
    {
        public Field_19_008()
            : base()
        {
        }

        public Field_19_008(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
