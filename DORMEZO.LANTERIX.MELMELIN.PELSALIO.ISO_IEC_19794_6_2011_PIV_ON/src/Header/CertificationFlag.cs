using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header
{
    /// <summary>
    /// 7.8.2
    /// Fixed length field 1 octet in size. This field contains a code indicating whether the iris image
    /// has been certified by the supplier as a PIV-compliant iris image.
    /// </summary>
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
        /// Parse reads the single octet at index once this() has fixed both length bounds at one.
        /// </summary>
        public CertificationFlag(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Overridden data is excluded from the value check, but the base checks still run.
        /// </summary>
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        Result Value()
        {
            // Any nonzero flag fails this check.
            return AssertTest.Equal(eLevel.L1, "Value", Data, 0u);
        }

        /// <summary>
        /// The fix writes a single zero byte, which is the value that Value expects.
        /// </summary>
        public override void AutoFix()
        {
            var bytes = new byte[1];
            Data = bytes;
        }
    }
}
