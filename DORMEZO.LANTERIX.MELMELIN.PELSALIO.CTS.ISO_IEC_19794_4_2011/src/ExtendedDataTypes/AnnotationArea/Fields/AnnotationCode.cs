/*
 * Reads a one-byte annotation code from the byte array at the given index, maps its numeric value
 * to a readable description, and tests that the stored value lies in the inclusive range 1 to 2.
 * The data constructor chains to the parameterless one, so the field name and the one-byte length
 * limits are set before Parse runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using ValueType = System.ValueType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields
{
    public class AnnotationCode : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public AnnotationCode()
        {
            base.FieldName = "Annotation Code";
            base.MinLength = 1u;
            base.MaxLength = 1u;
            base.SpecialType = Binary.Enumerations.eSpecial.None;
        }

        public AnnotationCode
        (
            byte[]      data,
            ulong       index
        ) : this()
        {
            base.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Codes other than 1 and 2 yield an empty string instead of a description.
        /// </summary>
        public override string DataValueContext => base.NumericValue switch
        {
            1 => "Amputated Finger.",
            2 => "Unusable Image.",
            _ => string.Empty
        };

        public override void Test()
        {
            base.Test();

            // When override data is present, the range assertion is skipped and only the base
            // checks run.
            if (base.OverrideData != null)
            {
                return;
            }

            base.Results.Add(this.Value());
        }

        /// <summary>
        /// Checks if the field has an enumeration within the range 1-2
        /// </summary>
        /// <returns></returns>
        private Library.Classes.Result Value()
        {
            // Only codes 1 and 2 pass; for example, 0 or 3 fails.
            var assertion = ISO_IEC_19794_4.GetFormattedAssertion("35") + ": " + Library.TestType.WithinRange;

            return Library.AssertTest.InclusiveRange
                   (
                       Library.Enumerations.eLevel.L1,
                       assertion,
                       base.Data,
                       lower: 1u,
                       upper: 2u
                   );
        }
    }
}
