/*
 * Checks the mandatory colour space field, which holds a single item. After the base tests and the
 * single-item count checks, the value checks run only when the field has exactly one subfield with
 * one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_012 : TaggedField
    {
        #region Constructors

        public Field_10_012() { }

        public Field_10_012(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Color Space";

            Mnemonic = "CSP";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Both the value checks and the early return in Test depend on this 1x1 shape.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // A field with the wrong shape skips the checks below, so the character and table
            // results are never added for it.
            if (!ProperShape) { return; }

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            // The value must be 3 or 4 letters and must appear in Table 16.
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 4));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table16));
        }

        #endregion Methods
    }
}
