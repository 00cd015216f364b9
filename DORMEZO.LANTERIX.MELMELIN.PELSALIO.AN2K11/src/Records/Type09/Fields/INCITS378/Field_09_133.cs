/*
 * Labels a parsed Type-9 tagged field with its name and abbreviation and marks its condition
 * Unknown. No Test or ProperShape override is present, so the base field class handles any checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
    public class Field_09_133 : Classes.Tagged.Field
    {
        public Field_09_133()
            : base()
        { }

        public Field_09_133(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "M1 Finger View";
            Abbreviation = "FVW";
            Condition = eCondition.Unknown;

        }
    }
}
