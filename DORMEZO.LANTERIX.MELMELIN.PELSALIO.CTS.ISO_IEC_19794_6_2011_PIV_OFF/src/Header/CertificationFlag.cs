/*
 * Describes and checks a one-byte header field. The constructors set its name and length and parse
 * it from a buffer, and DataValueContext turns its numeric value into text. Test adds a check that
 * the value is zero unless OverrideData is set, and AutoFix writes the single zero byte that this
 * check accepts.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header
{
    public class CertificationFlag : Field
    {
        public CertificationFlag()
        {
            FieldName = "Certification Flag";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// this() runs first, so the name and the 1-byte length limits are set before Parse is
        /// called on data at index.
        /// </summary>
        public CertificationFlag(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {
                switch (NumericValue)
                {
                    case 0:
                        return "No Representation contains a certification block.";
                    case 1:
                        return "All Representations contains a certification block.";
                    // Any value other than 0 or 1 yields an empty description rather than an
                    // error.
                    default:
                        return string.Empty;
                }
            }
        }

        public override void AutoFix()
        {
            // A new one-element byte array holds 0, which is the exact value Value asserts.
            Data = new byte[1];
        }

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the value check is skipped and only what base.Test added
            // remains.
            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        /// <summary>
        /// Value 1 still has a description above, but this check accepts only 0.
        /// </summary>
        private Result Value()
        {
            return AssertTest.Equal(
                eLevel.L1,
                "Value",
                Data,
                0u);
        }
    }
} // End of namespace
