using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// Class Field_18_015.
    /// </summary>
    public class Field_18_015
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_015"/> class.
        /// </summary>
        public Field_18_015()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_015"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_18_015(Field baseField)
            : base(baseField)
        {
            // No Structure is set and Test is not overridden, so this field gets only the base
            // Field tests.
            Name = "DNA Profile Data";
            Abbreviation = "DPD";
            Condition = eCondition.Unknown;
        }
    }
}
