/*
 * Gives type-14 records their form of a shared field class; both constructors simply forward to
 * that base, which supplies all metadata and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_995 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_995
    {
        public Field_14_995()
            : base()
        { }

        public Field_14_995(TaggedField baseField)
            : base(baseField)
        { }
    }
}
