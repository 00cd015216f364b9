/*
 * Type-20 external file reference field. The copying constructor sets the name, the abbreviation
 * and an Unknown condition; with no Test override, only the base checks apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_994 : Field
    {
        public Field_20_994()
        {
        }

        public Field_20_994(Field baseField)
            : base(baseField)
        {
            Name = "External File Reference";
            Abbreviation = "EFR";
            Condition = eCondition.Unknown;
        }
    }
}
