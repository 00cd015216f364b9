using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using System.Xml.Serialization;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// Class Field_17_010.
    /// </summary>
    public class Field_17_010
        : Field_XX_010
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_17_010"/> class.
        /// </summary>
        public Field_17_010()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_17_010"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_17_010(Field baseField)
            : base(baseField)
        {
            // Only the condition changes, from Mandatory to Dependent. Shape and value tests are
            // inherited unchanged from Field_XX_010.
            Condition = eCondition.Dependent;
        }
    }
}
