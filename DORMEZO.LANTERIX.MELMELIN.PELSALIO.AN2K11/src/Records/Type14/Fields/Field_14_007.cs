/*
 * Gives field 7 of Type 14 records its own class by deriving from Field_XX_007. The only change
 * comes in the constructor that takes a parsed field, which marks the condition Dependent.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_007 : Field_XX_007
    {
        public Field_14_007() { }
        public Field_14_007(Field baseField)
            : base(baseField)
        {
            // This runs after the base constructor, so it replaces the condition set there.
            Condition = eCondition.Dependent;
        }
    }
}
