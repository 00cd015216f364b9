/*
 * Uses the make, model and serial number checks of Field_XX_904 unchanged for record type 13. Both
 * constructors only forward to the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_904 : Field_XX_904
    {
        #region Constructors

        public Field_13_904()
            : base()
        { }
        public Field_13_904(Field baseField)
            : base(baseField)
        { }

        #endregion
    }
}
