/*
 * Type-18 use of the shared 998 field. Both constructors delegate to Field_XX_998 and add nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_998 : Field_XX_998
    {
        public Field_18_998()
        {
        }

        public Field_18_998(Field baseField) : base(baseField)
        {
        }
    }
}
