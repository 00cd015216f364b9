/*
 * Type-17 use of the shared 993 field. Both constructors pass straight to Field_XX_993 and add no
 * checks or metadata.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_993 : Field_XX_993
    {
        public Field_17_993()
            : base()
        {
        }

        public Field_17_993(Field baseField)
            : base(baseField)
        {
        }
    }
}
