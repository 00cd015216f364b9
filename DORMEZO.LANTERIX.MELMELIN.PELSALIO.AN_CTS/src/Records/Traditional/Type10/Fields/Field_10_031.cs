/*
 * Checks a tagged field that must hold exactly one information item. The constructor copies the
 * parsed field and sets its metadata. Test runs the base and single-item count checks, and only
 * for a 1x1 field does it require a numeric value of 1 to 3 digits that appears in Table66.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_031 : TaggedField
    {
        public Field_10_031()
        {
        }

        /// <summary>
        /// Builds the typed field from an already parsed generic field and then sets its
        /// descriptive metadata. The parameterless constructor leaves these unset.
        /// </summary>
        public Field_10_031(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Tiered Markup Collection";
            Mnemonic = "TMC";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // Returning here keeps the value checks from reading a field whose shape is not one
            // subfield by one item.
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // With the numeric check above, "12" passes both, "1234" fails this range and "1A"
            // fails the character type.
            Results.Add(FieldLevelTests.CharCountRange(this, 1U, 3U, false));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table66));
        }
    }
}
