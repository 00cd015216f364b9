/*
 * A tagged field becomes a record type 21 field with fixed labels, applied only when built from an
 * existing field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    public class Field_21_994 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field
    {
        /// <summary>
        /// No labels are set here, unlike the other constructor.
        /// </summary>
        public Field_21_994(): base() { }

        public Field_21_994(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField)
            : base(baseField)
        {
            // Set after base(baseField) has run, so these values win over copied ones.
            this.Name = "External File Reference";
            this.Abbreviation = "ERF";
            this.Condition = eCondition.Unknown;
        }
    }
}
