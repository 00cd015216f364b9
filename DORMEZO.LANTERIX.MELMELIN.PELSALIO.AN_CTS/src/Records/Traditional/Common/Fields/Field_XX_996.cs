/*
 * Checks a single-item tagged field whose value must be exactly 64 hexadecimal characters and pass
 * the opaque-value check. The base and count checks always run; the value checks run only when the
 * field is one subfield with one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Field_XX_996 : TaggedField
    {
        public Field_XX_996() {}

        public Field_XX_996(TaggedField baseField) :
            base(baseField)
        {
            ContentDescription = "Hash";
            Mnemonic = "HAS";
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
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Hex, null));
            // The count must be exact, so 63 or 65 hex characters both fail.
            Results.Add(FieldLevelTests.CharCountEquals(this, 64, false));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }

        #endregion
    }
}
