/*
 * Uses Field_XX_996 unchanged for record type 15. Both constructors only forward to the base, and
 * no member is added or overridden.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_996 : Field_XX_996
    {
        #region Constructors

        public Field_15_996()
            : base()
        { }
        public Field_15_996(Field baseField)
            : base(baseField)
        { }
        #endregion
    }
}
