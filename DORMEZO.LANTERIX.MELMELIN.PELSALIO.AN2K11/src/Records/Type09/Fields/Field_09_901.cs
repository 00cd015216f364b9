/*
 * Names a generic parsed field as the universal latent annotation field and marks it Optional; it
 * adds no tests of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System.Xml.Serialization;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    /// <summary>
    /// Universal Latent Annotation
    /// </summary>
    public class Field_09_901 : Field
    {
        public Field_09_901()
        {
        }

        /// <summary>
        /// The metadata is set after the base copy, replacing any copied values.
        /// </summary>
        public Field_09_901( Field baseField )
            : base( baseField )
        {
            Name = "Universal Latent Annotation";
            Abbreviation = "ULA";
            Condition = eCondition.Optional;
        }
    }
}
