/*
 * Type-19 use of the shared 904 field. Both constructors delegate to Field_XX_904 and add nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_904 : Field_XX_904
    {
        public Field_19_904()
        {
        }

        public Field_19_904(Field baseField) : base(baseField)
        {
        }
    }
}
