/*
 * A generic tagged field becomes a record type 20 field by giving it a fixed name, abbreviation
 * and condition.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_021 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field
    {
        public Field_20_021(): base() { }

        public Field_20_021(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField)
            : base(baseField)
        {
            // These assignments run after base(baseField), so they replace any labels taken from
            // baseField.
            this.Name = "Source Representation Number";
            this.Abbreviation = "SRN";
            this.Condition = eCondition.Unknown;
        }
    }
}
