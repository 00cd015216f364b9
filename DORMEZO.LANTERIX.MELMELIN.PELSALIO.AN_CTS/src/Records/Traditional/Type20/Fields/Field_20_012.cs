/*
 * Describes a field labelled bits per pixel, with an Unknown condition and no shape override. Test
 * adds one value check with bounds 8 and 99 after the base tests, and runs it without a shape
 * guard, unlike the single-item fields that check ProperShape first.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_012 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_20_012()
        {
        }

        public Field_20_012(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Bits Per Pixel";
            Mnemonic = "BPX";
            CondCode = eCondition.Unknown;
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
        }

        #endregion
    }
}
