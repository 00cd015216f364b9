/*
 * Checks the mandatory compression algorithm field, which holds a single item. When the field has
 * the 1x1 shape, the value must be 3 to 5 alphanumeric characters and must be one of four listed
 * names.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_011 : TaggedField
    {
        #region Constructors

        public Field_13_011() { }

        public Field_13_011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Compression Algorithm";

            Mnemonic = "CGA";
            CondCode = eCondition.Mandatory;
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

            Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 5));

            // Each value here is 3 to 5 characters long, so it fits the count range above; for
            // example "JP2L" passes all three checks.
            string[] testObj = {"NONE", "JPEGL", "JP2L", "PNG"};
            Results.Add(FieldLevelTests.ValueMemberOf(this, testObj));
        }

        #endregion Methods
    }
}
