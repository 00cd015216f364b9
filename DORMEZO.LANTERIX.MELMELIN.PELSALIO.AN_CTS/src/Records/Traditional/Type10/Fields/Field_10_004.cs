/*
 * Gives record type 10 its field 004 by inheriting Field_XX_004 unchanged; both constructors pass
 * straight to the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_004 : Field_XX_004
    {
        public Field_10_004() { }

        public Field_10_004(TaggedField baseField) :
            base(baseField) {}
    }
}
