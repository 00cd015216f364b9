/*
 * Defines the DTX field with condition Unknown, built from an already parsed generic field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.OtherFeatureSets
{
    public class Field_09_179 : Field
    {
        public Field_09_179()
        {
        }

        /// <summary>
        /// Only this constructor sets the name, abbreviation and condition; the parameterless one
        /// leaves them unset.
        /// </summary>
        public Field_09_179(Field baseField)
            : base(baseField)
        {
            Name = "Contact Information";
            Abbreviation = "DTX";
            Condition = eCondition.Unknown;
        }
    }
}
