using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    /// <summary>
    /// Inherits the associated context rules from Field_XX_995 unchanged.
    /// </summary>
    public class Field_15_995 : Common.Fields.Field_XX_995
    {
        public Field_15_995() { }
        public Field_15_995(Field baseField)
            : base(baseField)
        {
        }
    }
}
