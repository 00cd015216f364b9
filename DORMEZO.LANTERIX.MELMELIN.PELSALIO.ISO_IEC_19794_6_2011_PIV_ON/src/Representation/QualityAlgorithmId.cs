using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    /// <summary>
    /// 7.8.15
    /// Fixed length field 2 octets in size. When present, this field shall specify the format and method of
    /// calculation for quality information for this iris image per the voluntary Registration of Quality
    /// Score Data Block Format and Quality Algorithm Identifier.
    /// </summary>
    public class QualityAlgorithmId : Field
    {
        public QualityAlgorithmId()
        {
            FieldName = "Quality Algorithm ID";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Parse reads two octets at index using the bounds from this().
        /// </summary>
        public QualityAlgorithmId(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// The value report is left out when override data is present.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        /// <summary>
        /// Unlike the other fields, this Value is public, so callers can get the report directly.
        /// It accepts any two-octet value.
        /// </summary>
        public Result Value()
        {
            return AssertTest.Unspecified(eLevel.L1, "Value", Data, 0u);
        }
    }
}
