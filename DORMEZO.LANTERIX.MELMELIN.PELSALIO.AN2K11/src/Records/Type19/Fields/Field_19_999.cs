using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    /// <summary>
    /// Class Field_19_999
    /// </summary>
    public class Field_19_999
        : Field_XX_999
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_19_999"/> class.
        /// </summary>
        public Field_19_999()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_19_999"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_19_999(Field baseField)
            : base(baseField)
        {
            // Only the name differs. Abbreviation, the Mandatory condition and all tests come from
            // Field_XX_999.
            Name = "Plantar Image Data";
        }
    }
}
