/*
 * Holds a comment of 1 to 65535 bytes, read at a given offset with an explicit length. Its value
 * is reported as opaque because no content rule is checked.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea.Fields
{
    public class Comment : Field
    {
        public Comment()
        {
            FieldName = "Comment";
            MinLength = 1;
            MaxLength = 65535;
            SpecialType = eSpecial.Data;
        }

        /// <summary>
        /// Unlike the fixed-size fields, the length comes from the caller and is passed straight
        /// through to Parse.
        /// </summary>
        public Comment(byte[] data, ulong index, ulong length) : this()
        {
            Data = Parse(data, index, length);
        }

        public override void Test()
        {
            base.Test();
            // An override skips the opaque value result.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            return AssertTest.Opaque(eLevel.Assertion, "Value", "");
        }
    }
}
