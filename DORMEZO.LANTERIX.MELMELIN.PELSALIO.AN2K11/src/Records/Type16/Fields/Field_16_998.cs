using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    /// <summary>
    /// Uses the common 998 field without change.
    /// </summary>
    public class Field_16_998 : Field_XX_998
    {
        public Field_16_998()
        {
        }

        public Field_16_998(Field baseField)
            : base(baseField)
        {
            
        }
    }
}
