/*
 * Defines the NDEL field with condition Unknown, built from an already parsed generic field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_326 : Field
    {
        public Field_09_326()
        {
        }

        /// <summary>
        /// Only this constructor sets the name, abbreviation and condition; the parameterless one
        /// leaves them unset.
        /// </summary>
        public Field_09_326(Field baseField)
            : base(baseField)
        {
            Name = "No Deltas Present";
            Abbreviation = "NDEL";
            Condition = eCondition.Unknown;
        }
    }
}
