/*
 * Ties this type 14 field to the shared Field_XX_997 class, which supplies all its behaviour. The
 * field-copying constructor passes the parsed field straight to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_997 : Field_XX_997
    {
        public Field_14_997()
        {
        }

        public Field_14_997(Field baseField)
            : base(baseField)
        {
        }
    }
}
