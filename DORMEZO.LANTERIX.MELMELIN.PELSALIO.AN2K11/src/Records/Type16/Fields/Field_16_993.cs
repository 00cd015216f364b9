/*
 * Binds this Type-16 field to Field_XX_993. Both constructors forward without changes, so all
 * behavior is inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_993 : Field_XX_993
    {
        public Field_16_993() : base()
        {
            
        }

        public Field_16_993(Classes.Tagged.Field baseField)
            : base(baseField)
        {

        }



    }
}
