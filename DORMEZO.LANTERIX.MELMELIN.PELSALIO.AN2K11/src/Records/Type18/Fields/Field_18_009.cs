/*
 * Defines the pedigree-information field type, built from an existing Field. The upgrading
 * constructor passes the field to the base constructor and then sets the name, the "PED"
 * abbreviation and an Unknown condition. The parameterless constructor sets none of these, and
 * with no Test override only inherited validation runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    /// <summary>
    /// Field 18.009-Pedigree Information
    /// </summary>
    public class Field_18_009 : Field
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public Field_18_009()
            :
            base()
        {
        }
        /// <summary>
        /// The "up" grading constructor
        /// </summary>
        /// <param name="field">The field.</param>
        public Field_18_009(Field baseField)
            : base(baseField)
        {
            // These assignments run after base(baseField), so they replace any name, abbreviation
            // or condition taken from the source field.
            this.Name = "Pedigree Information";
            this.Abbreviation = "PED";
            this.Condition = eCondition.Unknown;
        }
        #endregion Constructor(s)
    }
}
