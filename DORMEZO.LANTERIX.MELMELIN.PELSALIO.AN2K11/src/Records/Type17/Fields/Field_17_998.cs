/*
 * Binds this Type-17 field to Field_XX_998. The copying constructor only forwards the parsed
 * field, so labels and checks are inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_998 : Field_XX_998
    {
        public Field_17_998()
            : base()
        { }

        public Field_17_998(Classes.Tagged.Field baseField)
            : base(baseField)
        {

        }



    }
}
