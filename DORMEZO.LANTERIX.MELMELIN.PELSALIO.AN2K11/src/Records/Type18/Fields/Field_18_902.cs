/*
 * Ties this type 18 field to the shared Field_XX_902 class, which supplies all its behaviour. The
 * field-copying constructor passes the parsed field straight to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_902 : Field_XX_902
    {
        public Field_18_902()
        {
        }

        public Field_18_902(Field baseField)
            : base(baseField)
        {
        }
    }
}
