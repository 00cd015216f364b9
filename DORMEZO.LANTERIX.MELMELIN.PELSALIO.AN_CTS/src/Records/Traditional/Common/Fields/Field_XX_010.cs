using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// Shared single-item field; record types reuse it by subclassing and may override the
    /// condition code afterwards.
    /// </summary>
    public class Field_XX_010 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_XX_010() { }
        public Field_XX_010(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Transmitted Vertical Pixel Scale";
            Mnemonic = "TVPS";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Value checks run only on a 1x1 field, because they read the single item and a
            // different shape has no single value to test.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5, false));
            // Five digits and the range 1 to 99999 agree, so zero is the only extra value this
            // range rejects.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
