/*
 * Ties this type 15 field to the shared Field_XX_903 class, which supplies all its behaviour. The
 * field-copying constructor passes the parsed field straight to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_903 : Field_XX_903
    {
        public Field_15_903()
        {
        }

        public Field_15_903(Field baseField)
            : base(baseField)
        {
        }
    }
}
