/*
 * Gives type-15 records their form of a shared annotation field class; the constructors only
 * forward to that base, so its metadata and tests apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_902 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_902_ANN_An2011
    {
        public Field_15_902()
            : base()
        { }

        public Field_15_902(TaggedField baseField)
            : base(baseField)
        { }
    }
}
