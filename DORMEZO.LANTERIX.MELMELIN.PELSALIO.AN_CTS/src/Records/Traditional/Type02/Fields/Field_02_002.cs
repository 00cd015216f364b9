/*
 * Gives record type 02 its field 002 by inheriting Field_XX_002 unchanged; both constructors
 * simply pass through to the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type02.Fields
{
    public class Field_02_002 : Field_XX_002
    {
        public Field_02_002() { }

        public Field_02_002(TaggedField baseField) :
            base(baseField) {}
    }
}
