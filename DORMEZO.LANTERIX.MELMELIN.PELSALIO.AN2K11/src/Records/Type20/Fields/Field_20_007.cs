/*
 * Ties this type 20 field to the shared Field_XX_007 class, which supplies all its behaviour. The
 * field-copying constructor passes the parsed field straight to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_007 : Field_XX_007
    {
        public Field_20_007()
        {
        }

        public Field_20_007(Field baseField)
            : base(baseField)
        {
        }
    }
}
