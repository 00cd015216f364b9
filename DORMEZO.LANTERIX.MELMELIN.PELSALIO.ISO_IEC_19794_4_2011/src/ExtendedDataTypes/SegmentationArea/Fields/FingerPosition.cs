/*
 * Reads a one-byte field of the segmentation area and checks it against the inclusive range 0 to
 * 10 under assertion 30. The data constructor chains to the default one, so the name, fixed size
 * and special type are set before Parse reads. Test runs the base checks first and adds the range
 * result only when no override data is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields
{
    public class FingerPosition : Binary.Classes.Field
    {
        public FingerPosition()
        {
            FieldName = "Finger Position";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.ConditionalOk;
        }

        public FingerPosition(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("30"),
                TestType.WithinRange);
            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 0u, 10u, false);
        }
    }
}
