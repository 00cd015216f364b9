using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_903 : Field_XX_903
    {
        public Field_13_903()
        {
        }

        public Field_13_903(Field baseField)
            : base(baseField)
        {
        }
    }
}
