using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    /// <summary>
    /// Segments
    /// </summary>
    public class Field_21_016 : Field
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_21_016()
        {
        }

        /// <summary>
        /// Constructor, takes IField Parameter
        /// </summary>
        /// <param name="baseField">IField to Copy Into Segments IField</param>
        public Field_21_016(Field baseField) : base(baseField)
        {
            Name = "Segments";
            Abbreviation = "SEG";
            Condition = eCondition.Unknown;
        }

        #endregion

        #region IField Members

        /// <summary>
        /// Performs Tests On A Field: Proper Length, Proper Level,
        /// Valid Character Entries, Etc.
        /// </summary>
        public override void Test()
        {
            //... Subfield Occurrence
            base.Test();
            // The base tests run first, and the subfield count result is added after them, so it
            // always comes last in Results.
            Results.Add(SubfieldOccurrences());
        }

        //... Private Methods For Tests
        private Result SubfieldOccurrences()
        {
            // The subfield count must be in the range 1 to 99. No content tests are run on the
            // subfields themselves.
            return FieldLevelTests.SubFieldCountRange(this, 1, 99);
        }

        #endregion
    }
}
