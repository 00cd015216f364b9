/*
 * A generic tagged field becomes a record type 21 field by giving it a fixed name, abbreviation
 * and condition.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_015 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field
    {
        /// <summary>
        /// This constructor sets no labels, so they stay as the base leaves them.
        /// </summary>
        public Field_21_015(): base() { }

        public Field_21_015(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField)
            : base(baseField)
        {
            // These assignments run after base(baseField), so they overwrite its labels.
            this.Name = "Associated Context Format";
            this.Abbreviation = "AFT";
            this.Condition = eCondition.Unknown;
        }
    }
}
