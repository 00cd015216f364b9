/*
 * Checks the optional Type-10 comment field with mnemonic COM, which holds a single information
 * item. Count results come from SingleInfoItemFieldCounts. Content checks run only when
 * ProperShape_Is1x1 passes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_038 : TaggedField
    {
        #region Constructors

        public Field_10_038()
        {
        }

        public Field_10_038(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Comment";
            Mnemonic = "COM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        #endregion Properties

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape)
                return;

            // Content is Unicode text of 1 to 126 characters with an opaque value, so no table or
            // format check applies.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126, false));
            Results.Add(FieldLevelTests.ValueOpaque(this));
        }
    }
}
