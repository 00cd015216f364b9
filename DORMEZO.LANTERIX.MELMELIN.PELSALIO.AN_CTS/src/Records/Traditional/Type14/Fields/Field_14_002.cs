/*
 * Binds field 2 of Type-14 records to Field_XX_002; both constructors only forward, so content and
 * tests come from that class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_002 : Field_XX_002
    {
        #region Constructors

        public Field_14_002()
        {
        }

        public Field_14_002(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
