/*
 * Checks a tagged field that must hold exactly one information item. The constructor copies the
 * parsed field and sets its metadata. Test runs the base checks and the single-item count checks.
 * Only when the field is one subfield by one item does it then require a single alphabetic
 * character whose value appears in Table60.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_020 : TaggedField
    {
        public Field_10_020()
        {
        }

        /// <summary>
        /// Builds the typed field from an already parsed generic field and then sets the
        /// description, mnemonic, condition and structure. The parameterless constructor sets none
        /// of these.
        /// </summary>
        public Field_10_020(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Subject Pose";
            Mnemonic = "POS";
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
            // The value checks below read the field as one item, so a field that is not 1x1 gets
            // only the base and count checks.
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            // With the alphabetic check above, "F" passes both, "FF" fails this count and "1"
            // fails the character type.
            Results.Add(FieldLevelTests.CharCountEquals(this, 1U));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table60));
        }
    }
}
