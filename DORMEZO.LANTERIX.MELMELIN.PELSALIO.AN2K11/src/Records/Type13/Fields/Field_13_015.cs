/*
 * Binds this Type-13 field to Field_13_14_015. Both constructors only forward to that class, so
 * labels and checks are inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_015 : Field_13_14_015
    {
        public Field_13_015()
            : base()
        { }

        public Field_13_015(Classes.Tagged.Field baseField)
            : base(baseField)
        {
           
        }
    }
}
