/*
 * Validates a mandatory field that should hold a single information item. Test runs the base
 * checks and the count checks. It returns early when the shape test fails, and otherwise checks
 * the character type, the length and membership in a standard table.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_003 : TaggedField
    {
        public Field_10_003()
        {
        }

        public Field_10_003(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Image Type";
            Mnemonic = "IMT";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            // Both Test and any caller reading ProperShape get the shape result from
            // FieldLevelTests.
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            // Test Field Counts
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            //Test Shape
            if (!ProperShape) return;
            //<1:IMT>
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha, new byte[] {45}));
            // The length and table checks are recorded one after the other. A value that fails one
            // still gets a result for the other.
            Results.Add(FieldLevelTests.CharCountRange(this, 4, 11, false));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table58));
        }
    }
}
