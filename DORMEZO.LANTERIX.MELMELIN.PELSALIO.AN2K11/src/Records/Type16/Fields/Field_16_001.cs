/*
 * Ties this type 16 field to the shared Field_XX_001 class, which supplies all its behaviour. The
 * field-copying constructor passes the parsed field straight to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_001 : Field_XX_001
    {
        public Field_16_001()
        {
        }

        public Field_16_001(Field baseField)
            : base(baseField)
        {
        }
    }
}
