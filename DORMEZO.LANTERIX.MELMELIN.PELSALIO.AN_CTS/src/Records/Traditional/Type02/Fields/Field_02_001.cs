/*
 * Reuses the common logical record length field unchanged for record type 2; both constructors
 * pass straight through to Field_XX_001, which supplies the metadata and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type02.Fields
{
    public class Field_02_001 : Field_XX_001
    {
        public Field_02_001()
            : base()
        {
        }

        public Field_02_001(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
