/*
 * Checks the mandatory Type-13 field with mnemonic LCD, which holds a single information item.
 * After the base tests and the count tests, content checks run only when ProperShape_Is1x1 passes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_005 : TaggedField
    {
        #region Constructors

        public Field_13_005()
        {
        }

        public Field_13_005(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Latent Capture Date";
            Mnemonic = "LCD";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region Properties

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        #endregion Properties

        #region Methods

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape)
                return;

            // The value must be exactly eight numeric characters that ValueIsValidLocalDate also
            // accepts; a seven-digit value fails the count check even if the date test passes.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 8, false));
            Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
        }

        #endregion Methods
    }
}
