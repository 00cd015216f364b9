/*
 * Binds field 993 of Type-13 records to Field_XX_993; both constructors only forward, so content
 * and tests come from that class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_993 : Field_XX_993
    {
        #region Constructors

        public Field_13_993()
        {
        }

        public Field_13_993(TaggedField baseField) : base(baseField)
        {
        }

        #endregion
    }
}
