/*
 * Labels a parsed Type-98 tagged field with its name and abbreviation and an Unknown condition. No
 * Test or ProperShape override exists, so the base field class decides any validation.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
    public class Field_98_901 : Classes.Tagged.Field
    {
        public Field_98_901()
            : base()
        { }

        public Field_98_901(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Audit Revision Number";
            Abbreviation = "ARN";
            Condition = eCondition.Unknown;
        }

    }
}
