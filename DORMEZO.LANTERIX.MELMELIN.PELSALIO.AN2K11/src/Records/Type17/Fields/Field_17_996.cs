/*
 * Ties this type 17 field to the shared Field_XX_996 class, which supplies all its behaviour. The
 * field-copying constructor passes the parsed field straight to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_996 : Field_XX_996
    {
        public Field_17_996()
        {
        }

        public Field_17_996(Field baseField)
            : base(baseField)
        {
        }
    }
}
