using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    public class Field_01_001 : Field_XX_001
    {
        public Field_01_001()
        {
        }

        public Field_01_001(Field baseField)
            : base(baseField)
        {
        }
    }
}
