using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// Two-byte identifier of the certification authority, described through the organization
    /// mapping.
    /// </summary>
    public class CertificationAuthorityId : Field
    {
        #region Certification Authority ID
        /*
         * Sequence: 56
         * Name: Certification Authority ID
         * Contents: This two-byte integer value defines the identifier of the entity that granted
         * certification.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         * 
         **/
        #endregion

        public CertificationAuthorityId()
        {
            FieldName = "Certification Authority ID";
            MinLength = 2;
            MaxLength = 2;

            SpecialType = eSpecial.None;
        }

        public CertificationAuthorityId(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // A value missing from the mapping falls back to the unknown text instead of null.
                return SELNELIOMappings.BiometricOrganizations.GetValueOrDefault(NumericValue) 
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
        /// Static and independent of the data: this always records an opaque (passing) result, so any
        /// identifier is accepted.
        /// </summary>
        public static Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("11.3") + ": " +
                               TestType.AllValuesValid;

            return AssertTest.Opaque(eLevel.L1, assertion, string.Empty);
        }
    }
}
