/*
 * Gives a subfield type whose description is fixed, inheriting every other behaviour from SubField
 * unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary
{
    /// <summary>
    /// The Binary SubField
    /// </summary>
    public class BinarySubField : SubField
    {
        #region Description
        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            // The getter returns the constant "Field" whatever the subfield holds, and with no
            // setter here the description cannot be changed on this type.
            get { return "Field"; }
        }
        #endregion Description

        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public BinarySubField()
        {
        }
        #endregion Constructor(s)
    }
}
