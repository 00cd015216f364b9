using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// One-byte certification scheme code. Only 0x01 to 0x03 are defined.
    /// </summary>
    public class CertificationSchemeId : Field
    {
        #region Certification Scheme ID
        /*
         * Sequence: 57
         * Name: Certification Scheme ID
         * Contents: This shall define the identifier of the certification scheme followed. The CA
         * shall assign this identifier to any certification scheme it recognizes.
         * 
         * Code System
         * 0x01 B.1 Image quality specification for AFIS systems.
         * 0x02 B.2 Image quality specification for personal verification.
         * 0x03 B.3 Requirements and test procedures for optical fingerprint scanners.
         * 0x04-0xFF Reserved by SC 37 for future use.
         * 
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         **/
        #endregion

        public CertificationSchemeId()
        {
            FieldName = "Certification Scheme ID";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public CertificationSchemeId(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string result;
                switch (NumericValue)
                {
                    case 0x01:
                        result = "B.1 — Image quality specification for AFIS systems.";
                        break;

                    case 0x02:
                        result = "B.2 — Image quality specification for personal verification.";
                        break;

                    case 0x03:
                        result = "B.3 — Requirements and test procedures for optical fingerprint scanners.";
                        break;

                    // Every value outside 0x01 to 0x03, including 0x00, is described as reserved.
                    default:
                        result = "Reserved by SC 37 for future use.";
                        break;
                }

                return result;
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        public Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("11.4") + ": " +
                               TestType.WithinRange;

            // Values outside 0x01 to 0x03, including 0 and the reserved codes, are reported as
            // warnings.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x01, 0x03);
        }
    }
}
