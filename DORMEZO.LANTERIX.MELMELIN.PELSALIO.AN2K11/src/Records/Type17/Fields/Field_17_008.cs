/*
 * Reuses Field_XX_008 for the Type-17 record. It sets the condition to Dependent after the base
 * constructor, replacing the inherited value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_008 : Field_XX_008
    {
        public Field_17_008()
            : base()
        { }

        public Field_17_008(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Condition = eCondition.Dependent;
        }

    }
}
