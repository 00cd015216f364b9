/*
 * Labels a parsed Type-19 tagged field with its name and abbreviation and an Unknown condition.
 * Without Test or ProperShape overrides, validation falls to the base field class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_013 : Classes.Tagged.Field
    {
        public Field_19_013()
            : base()
        { }

        public Field_19_013(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Friction Ridge (Plantar) Generalized Position";
            Abbreviation = "FGP";
            Condition = eCondition.Unknown;
        }
    }
}
