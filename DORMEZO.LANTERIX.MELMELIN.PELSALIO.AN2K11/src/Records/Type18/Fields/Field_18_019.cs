/*
 * Type-18 electropherogram description field. The copying constructor sets the name, the
 * abbreviation and an Unknown condition; with no Test override, only the base checks apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_019:Field
    {
        public Field_18_019()
        {
        }

        public Field_18_019(Field baseField)
            : base(baseField)
        {
            Name = "Electropherogram Description";
            Abbreviation = "EPD";
            Condition = eCondition.Unknown;
        }
    }
}
