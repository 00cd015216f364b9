/*
 * Defines the segments field type, built from an existing Field and labelled "Segments" / "SEG"
 * with an Unknown condition. Its Test adds a check on the number of subfields on top of the
 * inherited tests. Only the upgrading constructor sets the labels.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    /// <summary>
    /// Field 20.016-Segments
    /// </summary>
    public class Field_20_016 : Field
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public Field_20_016()
            :
            base()
        {
        }
        /// <summary>
        /// The "up" grading constructor
        /// </summary>
        /// <param name="field">The field.</param>
        public Field_20_016(Field baseField)
            : base(baseField)
        {
            // These assignments run after the base constructor, so they replace any labels taken
            // from the source field.
            this.Name = "Segments";
            this.Abbreviation = "SEG";
            this.Condition = eCondition.Unknown;
        }
        #endregion Constructor(s)
        /// <summary>
        /// Runs the base tests first, then appends one result requiring between 1 and 99 subfields.
        /// </summary>
        public override void Test()
        {
            base.Test();
            this.Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 99));
        }
    }
}
