/*
 * Reuses Field_XX_006 and changes only one thing. After the base constructor has run, the copy
 * constructor marks the field's condition Dependent, which overrides any condition the base
 * assigned.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_006 : Field_XX_006
    {
        public Field_14_006() : base() { }

        public Field_14_006(Field baseField) : base(baseField) 
        {
            Condition = eCondition.Dependent;
        }
    }
}
