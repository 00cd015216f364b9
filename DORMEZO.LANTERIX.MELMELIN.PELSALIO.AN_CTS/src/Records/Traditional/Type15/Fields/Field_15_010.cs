/*
 * Reuses Field_XX_010 unchanged for Type-15 records, except that the condition code becomes
 * Dependent. The assignment runs after the base copy constructor, so it replaces any condition the
 * base set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_010 : Field_XX_010
    {
        public Field_15_010()
        {
        }

        public Field_15_010(TaggedField baseField)
            : base(baseField)
        {
            // Runs after base(baseField), so this value wins over the shared default.
            CondCode = eCondition.Dependent;
        }
    }
}
