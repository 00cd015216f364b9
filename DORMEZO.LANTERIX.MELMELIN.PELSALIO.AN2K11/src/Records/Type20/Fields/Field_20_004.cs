/*
 * Type-20 use of the shared 004 field. Both constructors delegate to Field_XX_004 and add nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_004 : Field_XX_004
    {
        public Field_20_004()
        {
        }

        public Field_20_004(Field baseField) : base(baseField)
        {
        }
    }
}
