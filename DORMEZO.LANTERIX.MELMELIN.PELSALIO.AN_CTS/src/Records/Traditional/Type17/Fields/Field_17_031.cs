using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Optional single-item field whose value must be one of a fixed set of two-digit codes.
    /// </summary>
    public class Field_17_031 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_17_031() { }
        public Field_17_031(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Subject Acquisition Profile - Iris";
            Mnemonic = "IAP";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // Exactly two characters, so a code such as 20 must not be padded or shortened.
            Results.Add(FieldLevelTests.CharCountEquals(this, 2));
            uint[] iaps = { 20, 30, 40 };
            Results.Add(FieldLevelTests.ValueMemberOf(this, iaps));
        }
    }
}
