/*
 * Applies the device unique identifier checks of Field_XX_903, including its first-byte format
 * rules, to record type 16 without changes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_903 : Field_XX_903
    {
        #region Constructors

        public Field_16_903()
            : base()
        { }
        public Field_16_903(Field baseField)
            : base(baseField)
        { }

        #endregion
    }
}
