using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    /// <summary>
    /// Field 99.998 for Type-99 records; every rule comes from Field_XX_998, so nothing here
    /// differs from other record types.
    /// </summary>
    public class Field_99_998 : Field_XX_998
    {
        #region Objects / IDisposable / Cloneable

        public Field_99_998()
        {
        }

        /// <summary>
        /// Passes the parsed field to the shared base without changing it.
        /// </summary>
        public Field_99_998(Field baseField) : base(baseField)
        {
        }

        #endregion
    }
}
