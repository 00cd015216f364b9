/*
 * Gives type-9 records their form of a shared field class; both constructors only forward to that
 * base, so its metadata and tests apply unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_903 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_903
    {
        public Field_09_903()
            : base()
        { }

        public Field_09_903(TaggedField baseField)
            : base(baseField)
        { }
    }
}
