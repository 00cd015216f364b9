using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>Image</c>.
    /// </summary>
    public class Image : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>Image</c> to initialize CTS record.
        /// </summary>
        public Image()
        {
            // Image holds the encoded picture bytes. Zero length is allowed.
            FieldName = "Image";
            MinLength = 0;
            // The upper bound is uint.MaxValue minus 32, which leaves room for the other fields
            // within a 32-bit length.
            MaxLength = uint.MaxValue - 32;
            // The Data special type marks this field as the variable-length payload, not a
            // fixed-size field.
            SpecialType = eSpecial.Image;
        }
        
        /// <summary>
        /// <c>Constructor</c> for <c>Image</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <param name="length">The image length, the face image block length less the fields before it.</param>
        public Image(byte[] data, ulong index, ulong length) : this() { Data = Parse(data, index, length); }
        #endregion

        #region Tests

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks are the only content validation of the image bytes.
            base.Test();

            // With an override set, no opaque result is added.
            if (OverrideData != null) 
                return;

            // An opaque result is always added, whatever the image holds.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public static Result Value()
        {
            // the SDK says this is opaque...

            return AssertTest.Opaque(
                eLevel.L1, 
                "Value",
                "");
        }
        #endregion
    }
}
