/*
 * Binds this Type-20 field to Field_XX_009. Both constructors forward unchanged, so labels and
 * checks are inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_009 : Field_XX_009
    {
        public Field_20_009()
            : base()
        { }

        public Field_20_009(Classes.Tagged.Field baseField)
            : base(baseField)
        {

        }


    }
}
