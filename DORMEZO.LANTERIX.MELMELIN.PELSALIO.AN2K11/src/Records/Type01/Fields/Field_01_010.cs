using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    /// <summary>
    /// Transaction Control Reference Number
    /// </summary>
    public class Field_01_010 : Field
    {
        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_01_010()
        {
        }

        /// <summary>
        /// Constructor, takes IField Parameter
        /// </summary>
        /// <param name="baseField">IField to Copy Into TransactionControlReferenceNumber IField</param>
        public Field_01_010(Field baseField) : base(baseField)
        {
            Name = "Transaction Control Reference Number";
            Abbreviation = "TCR";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        #region IField Members

        /// <summary>
        /// Indicates Whether or Not the IField is Properly Shaped According
        /// to the ANSI/PELSALIO 2007 Standard.  This Method Checks Occurrences,
        /// Number of SubFields, and Number of InformationItems
        /// </summary>
        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        /// <summary>
        /// Performs Tests On A Field: Proper Length, Proper Level,
        /// Valid Character Entries, Etc.
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // The content tests each read a single value, so they are skipped unless the field is
            // one subfield holding one item.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
            // Any value of one or more letters or digits passes the length test; no upper limit is
            // checked here.
            Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1));
            // The content is not checked against a list of allowed values; it is reported only
            // through the opaque test.
            Results.Add(FieldLevelTests.ValueOpaque(this));
        }

        #endregion
    }
}
