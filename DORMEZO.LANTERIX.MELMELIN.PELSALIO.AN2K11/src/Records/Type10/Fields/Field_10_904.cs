using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_904 : Field_XX_904
    {
        public Field_10_904()
        {
        }

        public Field_10_904(Field baseField)
            : base(baseField)
        {
        }
    }
}
