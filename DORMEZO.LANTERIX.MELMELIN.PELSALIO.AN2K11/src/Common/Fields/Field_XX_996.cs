using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Field_XX_996 : Field
    {
        public Field_XX_996() {}

        public Field_XX_996(Field baseField) :
            base(baseField)
        {
            Name = "Hash";
            Abbreviation = "HAS";
            Condition = eCondition.Optional;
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

            // The hash must be exactly 64 hex characters.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Hex, null));
            Results.Add(FieldLevelTests.CharCountEquals(this, 64, false));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }

        #endregion
    }
}
