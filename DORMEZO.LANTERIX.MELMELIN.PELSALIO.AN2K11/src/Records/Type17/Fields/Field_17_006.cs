/*
 * Uses the shared Field_XX_006 class for this type 17 field, but marks it as a dependent field
 * when it is built from a parsed field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_006 : Field_XX_006
    {
        public Field_17_006()
        {
        }

        public Field_17_006(Field baseField)
            : base(baseField)
        {
            // This runs after the base constructor, so it replaces any Condition that constructor
            // set.
            Condition = eCondition.Dependent;
        }
    }
}
