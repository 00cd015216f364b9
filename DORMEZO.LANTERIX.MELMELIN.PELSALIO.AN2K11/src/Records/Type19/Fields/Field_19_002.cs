/*
 * Binds this Type-19 field to Field_XX_002. Both constructors forward unchanged, so all behavior
 * comes from that class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_002 : Field_XX_002
    {
        public Field_19_002()
            : base()
        { }

        public Field_19_002(Classes.Tagged.Field baseField)
            : base(baseField)
        {

        }

        


    }
}
