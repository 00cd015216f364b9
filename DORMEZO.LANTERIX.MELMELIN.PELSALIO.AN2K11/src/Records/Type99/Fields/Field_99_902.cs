/*
 * Gives a record-type-specific name to the shared Field_XX_902 type, with both constructors
 * forwarding directly to it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    /// <summary>
    /// It declares no members, so every label and test comes from Field_XX_902.
    /// </summary>
    public class Field_99_902 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.Field_XX_902
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public Field_99_902()
			: base()
		{
		}
        /// <summary>
        /// The "up" grading constructor
        /// </summary>
        /// <param name="field">The field.</param>
        public Field_99_902(Classes.Tagged.Field baseField)
            : base(baseField)
        {
        }
        #endregion Constructor(s)
    }
}
