/*
 * Uses the common Field_XX_902_ANN_An2011 definition for record type 10 without change; both
 * constructors pass straight through to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_902 : Field_XX_902_ANN_An2011
    {
        public Field_10_902()
            : base()
        {
        }

        public Field_10_902(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
