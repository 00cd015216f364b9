/*
 * Binds field 996 of Type-10 records to Field_XX_996; both constructors only forward, so content
 * and tests come from that class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_996 : Field_XX_996
    {
        #region Constructors

        public Field_10_996()
        {
        }

        public Field_10_996(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
