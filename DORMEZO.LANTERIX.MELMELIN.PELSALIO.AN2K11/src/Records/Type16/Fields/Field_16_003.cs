/*
 * Labels a parsed Type-16 tagged field with its name and abbreviation and an Unknown condition. No
 * Test or ProperShape override is given, so the base field class decides validation.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_003 : Classes.Tagged.Field
    {
        public Field_16_003()
            : base()
        { }

        public Field_16_003(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "User-Defined Image Type";
            Abbreviation = "UDI";
            Condition = eCondition.Unknown;
        }
    }
}
