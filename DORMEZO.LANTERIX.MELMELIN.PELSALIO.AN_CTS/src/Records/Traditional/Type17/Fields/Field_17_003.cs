/*
 * Defines the mandatory eye-label field, which must hold one information item, and checks that
 * this item is a single numeric character between 0 and 2.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_003 : TaggedField
    {
        #region Constructors

        public Field_17_003()
            : base() { }

        public Field_17_003(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Eye Label";
            Mnemonic = "ELR";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region FieldTests

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The content checks below assume a single item, so they run only when the one-by-one
            // shape check passes.
            if (!ProperShape)
                return;

            // For example, "2" passes all three checks, "3" fails only the range check and "02"
            // fails the length check.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1, false));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 2, false));
        }

        #endregion FieldTests
    }
}
