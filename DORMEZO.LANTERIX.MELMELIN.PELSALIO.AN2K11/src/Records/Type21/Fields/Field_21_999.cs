/*
 * Type-21 use of the shared 999 field. The copying constructor only replaces the name with a
 * Type-21 label and keeps everything else from Field_XX_999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_999 : Field_XX_999
    {
        public Field_21_999()
        {
        }

        public Field_21_999(Field baseField)
            : base(baseField)
        {
            Name = "Associated Context Data";
        }
    }
}
