/*
 * Type 13 form of the shared 993 field; both constructors defer to Field_XX_993 and add no rules
 * of their own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_993 : Field_XX_993
    {
        public Field_13_993()
        {
        }

        public Field_13_993(Field baseField)
            : base(baseField)
        {
        }
    }
}
