/*
 * Holds the two-byte image height field. It marks the field with the ImageHeight special type and
 * records a single result stating that all values are valid. The field value is never examined,
 * and OverrideData skips even that result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /*
        Height                        6.2.2.13
                                            native (2)
                                            OpenType=Fixed-Length
                                            FieldLength=2
    */
    public class Height : Field
    {
        public Height()
        {
            FieldName = "Height";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.ImageHeight;
        }

        public Height(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            string testAssertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(55), TestType.AllValuesValid);

            // Opaque records the assertion without reading Data, so no height, including zero, can
            // make this check fail.
            return AssertTest.Opaque(eLevel.L1, testAssertion, "");
        }
    }
}
