/*
 * Reuses the shared Field_XX_903 class for this type 17 field, adding nothing beyond passing the
 * parsed field to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_017 : Field_XX_903
    {
        public Field_17_017()
        {
        }

        public Field_17_017(Field baseField)
            : base(baseField)
        {
        }
    }
}
