/*
 * Represents the two-byte quality algorithm identifier of a representation: the value is parsed
 * from the record, described in words and checked. Zero is treated as unreported, both in the text
 * and in the check, and other values are looked up in a shared table of quality algorithm
 * identifiers.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class QualityAlgorithmId : Field
    {
        #region Quality Algorithm ID
        /*
         * Sequence: 41
         * Name: Quality Algorithm ID
         * Contents: This identifies the algorithm used to calculate that Quality Score. Zero (0) shall
         * indicate the ID was not reported.
         *   
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested:
         * 
         **/
        #endregion

        public QualityAlgorithmId()
        {
            FieldName = "Quality Algorithm ID";
            MinLength = 2;
            MaxLength = 2;

            SpecialType = eSpecial.None;
        }

        public QualityAlgorithmId(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Zero is tested before the lookup, so it reads "Unreported." instead of the
                // unknown text; a nonzero code absent from the table gives "The Value is
                // Unknown.".
                if (NumericValue == 0x0)
                    return "Unreported.";

                return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.SELNELIOMappings.BiometricQualityAlgorithmIdentifiers.GetValueOrDefault(NumericValue)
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
        /// Labels the result with assertion 10.5 and passes both bytes to the unspecified check
        /// with 0x0 as the unspecified value.
        /// </summary>
        public Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("10.5") + ": " +
                               TestType.WithinRange;
             
            // 0x0000 is a valid value
            return AssertTest.Unspecified(eLevel.L1, assertion, Data, 0x0, true);
        }
    }
}
