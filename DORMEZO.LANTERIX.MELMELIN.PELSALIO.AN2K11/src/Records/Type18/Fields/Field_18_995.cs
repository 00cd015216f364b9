using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// Field 18.995 for Type-18 records; every check comes from Field_XX_995.
    /// </summary>
    public class Field_18_995 : Field_XX_995
    {
        #region Objects / IDisposable / Cloneable

        public Field_18_995()
        {
        }

        public Field_18_995(Field baseField) : base(baseField)
        {
        }

        #endregion
    }
}
