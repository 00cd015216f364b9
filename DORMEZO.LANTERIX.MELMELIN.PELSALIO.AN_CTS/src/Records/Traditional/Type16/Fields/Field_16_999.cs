/*
 * Reuses the common Field_XX_999 behaviour for record type 16 and changes only the description.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
    public class Field_16_999 : Field_XX_999
    {
        public Field_16_999()
            : base()
        {
        }

        public Field_16_999(TaggedField baseField)
            : base(baseField)
        {
            // This runs after the Field_XX_999 constructor, so it replaces any description that
            // constructor set.
            ContentDescription = "Test Data";
        }
    }
}
