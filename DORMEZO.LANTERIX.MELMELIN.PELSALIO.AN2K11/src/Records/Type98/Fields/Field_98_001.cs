using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
    /// <summary>
    /// User Defined Field
    /// </summary>
    public class Field_98_001 : Field_XX_001
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_98_001()
        {
        }

        /// <summary>
        /// Constructor, takes IField Parameter
        /// </summary>
        /// <param name="baseField">IField to Copy Into 98.001 IField</param>
        public Field_98_001(Field baseField)
            : base(baseField)
        {
        }

        #endregion
    }
}
