using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    /// <summary>
    /// Field 15.997; rules come from Field_XX_997.
    /// </summary>
    public class Field_15_997 : Field_XX_997
    {
        #region Objects / IDisposable / Cloneable

        public Field_15_997()
        {
        }

        public Field_15_997(Field baseField) : base(baseField)
        {
        }

        #endregion
    }
}
