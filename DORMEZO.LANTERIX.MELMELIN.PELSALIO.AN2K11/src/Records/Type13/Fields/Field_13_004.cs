/*
 * Binds this Type-13 field to Field_XX_004. Both constructors pass straight through, so all labels
 * and checks are inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_004 : Field_XX_004
    {
        public Field_13_004()
            : base()
        { }

        public Field_13_004(Classes.Tagged.Field baseField)
            : base(baseField)
        {

        }



    }
}
