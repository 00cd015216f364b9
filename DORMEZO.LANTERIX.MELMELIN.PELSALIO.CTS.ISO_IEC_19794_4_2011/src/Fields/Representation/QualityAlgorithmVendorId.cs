using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// Two-byte vendor identifier of the quality algorithm. 0 means it was not reported.
    /// </summary>
    public class QualityAlgorithmVendorId : Field
    {
        #region Quality Algorithm Vendor ID
        /*
         * Sequence: 40
         * Name: Quality Algorithm Vendor ID
         * Contents: This identifies the vendor of the algorithm used to calculate that Quality Score.
         * Zero (0) shall indicate the ID was not reported.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         * 
         **/
        #endregion

        public QualityAlgorithmVendorId()
        {
            FieldName = "Quality Algorithm Vendor ID";
            MinLength = 2;
            MaxLength = 2;

            SpecialType = eSpecial.None;
        }

        public QualityAlgorithmVendorId(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // 0 is handled before the lookup, so it always reads "Unreported." even if the
                // mapping holds key 0.
                if (NumericValue == 0x0)
                    return "Unreported.";

                return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue) 
                       ?? "The Value is Unknown.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Only the zero "unreported" case is checked. Other identifiers are not compared with the
        /// mapping.
        /// </summary>
        public Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("10.4") + ": " +
                               TestType.WithinRange;
             
            // 0x0000 is a valid value
            return AssertTest.Unspecified(eLevel.L1, assertion, Data, 0x0, true);
        }
    }
}
