using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// Class Field_18_004.
    /// </summary>
    public class Field_18_004
        : Field_XX_004
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_004"/> class.
        /// </summary>
        public Field_18_004()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_18_004"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_18_004(Field baseField)
            : base(baseField)
        {

        }
    }
}
