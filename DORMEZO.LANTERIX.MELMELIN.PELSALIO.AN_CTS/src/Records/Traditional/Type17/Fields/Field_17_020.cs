using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Optional single-item field checked against a table of allowed three-letter codes.
    /// </summary>
    public class Field_17_020 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_17_020() { }
        public Field_17_020(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Eye Color";
            Mnemonic = "ECL";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            Results.Add(FieldLevelTests.CharCountEquals(this, 3));
            // The membership test runs after the char type and length tests, and all three results
            // are recorded even when an earlier one fails.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table17));
        }
    }
}
