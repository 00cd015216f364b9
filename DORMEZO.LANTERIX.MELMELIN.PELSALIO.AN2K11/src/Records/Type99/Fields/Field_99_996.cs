using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    /// <summary>
    /// User Defined Field
    /// </summary>
    public class Field_99_996 : Field_XX_996
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_99_996()
        {
        }

        /// <summary>
        /// Constructor, takes IField Parameter
        /// </summary>
        /// <param name="baseField">IField to Copy Into 996 IField</param>
        public Field_99_996(Field baseField)
            : base(baseField)
        {
        }

        #endregion
    }
}
