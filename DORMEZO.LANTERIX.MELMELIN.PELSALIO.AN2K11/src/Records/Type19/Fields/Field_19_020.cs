/*
 * Defines the comment field type, built from an existing Field and labelled "Comment" / "COM" with
 * an Unknown condition. Its Test adds a character-count check on top of the inherited tests.
 * Labels are set only by the upgrading constructor; the parameterless one leaves them to the base
 * class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    /// <summary>
    /// Field 19.020-Comment
    /// </summary>
    public class Field_19_020 : Field
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public Field_19_020()
            :
            base()
        {
        }
        /// <summary>
        /// The "up" grading constructor
        /// </summary>
        /// <param name="field">The field.</param>
        public Field_19_020(Field baseField)
            : base(baseField)
        {
            // These assignments run after the base constructor, so they replace any labels taken
            // from the source field.
            this.Name = "Comment";
            this.Abbreviation = "COM";
            this.Condition = eCondition.Unknown;
        }
        #endregion Constructor(s)
        /// <summary>
        /// Runs the base tests first, so their results come before the single count-range result
        /// added here for lengths 1 to 126.
        /// </summary>
        public override void Test()
        {
            base.Test();
            this.Results.Add(FieldLevelTests.CharCountRange(this, 1, 126, false));
        }
    }
}
