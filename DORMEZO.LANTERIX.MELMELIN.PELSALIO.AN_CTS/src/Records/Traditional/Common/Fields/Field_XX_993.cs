/*
 * Checks a single-item tagged field. The base and count checks always run. Only when the field is
 * exactly one subfield with one item must the value also be Unicode text of 1 to 125 characters
 * and pass the opaque-value check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Field_XX_993 : TaggedField
    {
        public Field_XX_993() {}

        public Field_XX_993(TaggedField baseField) :
            base(baseField)
        {
            ContentDescription = "Source Agency Name";
            Mnemonic = "SAN";
            CondCode = eCondition.Optional;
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
            // A wrongly shaped field skips the value checks, so only the base and count results
            // are recorded for it.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode, null));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 125, false));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }

        #endregion
    }
}
