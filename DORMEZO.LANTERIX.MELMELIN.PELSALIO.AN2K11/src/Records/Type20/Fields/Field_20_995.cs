/*
 * Gives a record-type-specific name to the shared field type, with both constructors passing
 * straight through to Field_XX_995.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    /// <summary>
    /// It adds no members, so all labels and tests come from Field_XX_995.
    /// </summary>
    public class Field_20_995 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.Field_XX_995
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public Field_20_995()
            :
            base()
        {
        }
        /// <summary>
        /// The "up" grading constructor
        /// </summary>
        /// <param name="field">The field.</param>
        public Field_20_995(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field baseField)
            : base(baseField)
        {
        }
        #endregion Constructor(s)
    }
}
