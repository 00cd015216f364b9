using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation
{
    /// <summary>
    /// Field for the four-byte length of a finger data block, read as a big-endian unsigned
    /// integer.
    /// </summary>
    public class LengthOfFingerDataBlock : Field
    {
        // Initialization
        public LengthOfFingerDataBlock()
        {
            this.FieldName = "Length of Finger Data Block";
            this.MinLength = 4;
            this.MaxLength = 4;
            this.SpecialType = eSpecial.RepresentationLength;
        }

        public LengthOfFingerDataBlock(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the range check is skipped and only the base checks run.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }        

        // Tests
        Result Value()
        {
            // Fourteen is the minimum. The image data maximum is uint.MaxValue minus 14, so the
            // two limits add up to exactly uint.MaxValue.
            return AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, (uint)14, uint.MaxValue);
        }
    }
}
