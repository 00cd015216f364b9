/*
 * Gives record type 09 its field 002 by inheriting Field_XX_002 unchanged; both constructors pass
 * straight to the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_002 : Field_XX_002
    {
        public Field_09_002() { }

        public Field_09_002(TaggedField baseField) :
            base(baseField) {}
    }
}
