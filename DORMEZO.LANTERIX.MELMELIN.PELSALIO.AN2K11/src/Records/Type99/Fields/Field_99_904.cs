using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    /// <summary>
    /// Record type 99 reuses the shared 904 field logic unchanged.
    /// </summary>
    public class Field_99_904 : Field_XX_904
    {
        public Field_99_904()
        {
        }

        public Field_99_904(Field baseField) : base(baseField)
        {
        }
    }
}
