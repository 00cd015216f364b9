using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Device Monitoring Mode
    /// </summary>
    public class Field_10_030 : Field
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Field_10_030()
        {
        }

        /// <summary>
        /// Constructor, takes IField Parameter
        /// </summary>
        /// <param name="baseField">IField to Copy Into DeviceMonitoringMode IField</param>
        public Field_10_030(Field baseField) : base(baseField)
        {
            // Only this constructor sets the name, abbreviation, condition and structure. The
            // default constructor assigns none of them.
            Name = "Device Monitoring Mode";
            Abbreviation = "DMM";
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
            // The content tests below each read a single value, so they run only when the field is
            // exactly one subfield holding one item. The count checks above still run on a
            // malformed field.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            // The length must be in the range 7 to 10 characters, and the value must also appear
            // in Tables.Table5.
            Results.Add(FieldLevelTests.CharCountRange(this, 7, 10));
            Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this, Tables.Table5));
        }

        #endregion
    }
}
