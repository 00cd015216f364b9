/*
 * Checks a single-item field described as compression algorithm, whose value must be one of four
 * fixed names. Test runs the base and single-item count checks first, and adds the content checks
 * only when the field is exactly one subfield holding one item.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_011 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_17_011()
        {
        }

        public Field_17_011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Compression Algorithm";
            Mnemonic = "CGA";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        #region Public

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (ProperShape)
            {
                Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
                Results.Add(FieldLevelTests.CharCountRange(this, 3, 4));
                // These names match the 3 to 4 character length rule: JP2 and PNG have three
                // characters, NONE and JP2L have four, and a five-character value fails both the
                // length and the membership check.
                string[] cgaValues = new[] {"NONE", "JP2", "JP2L", "PNG"};
                Results.Add(FieldLevelTests.ValueMemberOf(this, cgaValues));
            }
        }

        #endregion
    }
}
