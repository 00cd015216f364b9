/*
 * Reuses Field_XX_009 for the Type-14 record. It changes only the condition, which is set after
 * the base constructor so it replaces whatever condition that constructor assigned.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_009 : Field_XX_009
    {
        public Field_14_009()
            : base()
        { }

        public Field_14_009(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            // Must follow the base constructor, which runs first, for this value to win.
            Condition = eCondition.Dependent;
        }
    }
}
