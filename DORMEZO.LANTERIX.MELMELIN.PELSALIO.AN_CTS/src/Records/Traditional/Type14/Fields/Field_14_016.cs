/*
 * Checks the optional horizontal pixel scale field, which holds a single item. When the field has
 * the 1x1 shape, the value must be 1 to 5 digits and must lie between 1 and 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_016 : TaggedField
    {
        #region Constructors

        public Field_14_016() { }

        public Field_14_016(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Scanned Horizontal Pixel Scale";

            Mnemonic = "SHPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region Methods

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // A field with the wrong shape skips the three value checks.
            if (!ProperShape) { return; }

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            // "0" passes the digit and length checks but fails here, because the range starts at
            // 1.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }

        #endregion Methods
    }
}
