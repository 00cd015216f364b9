/*
 * Gives type-99 records their form of a shared field class; both constructors only forward to that
 * base, so its metadata and tests apply unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
    public class Field_99_903 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_903
    {
        public Field_99_903()
            : base()
        { }

        public Field_99_903(TaggedField baseField)
            : base(baseField)
        { }
    }
}
