/*
 * Checks a mandatory single-item tagged field. Its value must be 3 to 5 alphanumeric characters
 * and a member of Tables.Table15, and these value checks run only when the field is exactly one
 * subfield with one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_011 : TaggedField
    {
        public Field_10_011() {}

        public Field_10_011(TaggedField baseField) :
            base(baseField)
        {
            ContentDescription = "Compression Algorithm";
            Mnemonic = "CGA";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #region Overrides of Field

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // A misshaped field returns here, before the table lookup.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric, null));
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 5, false));
            // Length and table membership are separate results, so a value of valid length that is
            // not in Table15 fails only this check.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table15));
        }

        #endregion
    }
}
