using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Type-10 annotation field. All content rules come from Field_XX_902.
    /// </summary>
    public class Field_10_902 : Field_XX_902
    {
        public Field_10_902()
            : base()
        {
        }

        public Field_10_902(Field baseField)
            : base(baseField)
        {
        }
    }
}
