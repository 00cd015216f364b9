/*
 * Reads the 4-byte length of a face representation block and tags it with the RepresentationLength
 * special type. Unless OverrideData is set, Test requires the value to be at least 32. The
 * representation reads this field as its first field and sizes its image from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class FaceImageBlockLength : Field
    {
        public FaceImageBlockLength()
        {
            FieldName = "Face Image Block Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = eSpecial.RepresentationLength;
        }

        public FaceImageBlockLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void GetTemplate()
        {
            // The template value 0x20 is 32, the smallest value Value accepts.
            Data = new byte[4] {0x00, 0x00, 0x00, 0x20};
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        #region ---------- Tests ----------

        public Result Value()
        {
            var assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.1");
            // For example, 0x0000001F (31) fails and 0x00000020 passes.
            return AssertTest.GreaterThanEqual(eLevel.L1, assertion, Data, 32);
        }
        #endregion
    }
}
