/*
 * Defines the CBI field with condition Unknown, built from an already parsed generic field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
    public class Field_09_126 : Field
    {
        public Field_09_126()
        {
        }

        /// <summary>
        /// Only this constructor sets the name, abbreviation and condition; the parameterless one
        /// leaves them unset.
        /// </summary>
        public Field_09_126(Field baseField)
            : base(baseField)
        {
            Name = "M1 CBEFF Information";
            Abbreviation = "CBI";
            Condition = eCondition.Unknown;
        }
    }
}
