/*
 * Describes the one-byte ridge-count extraction method, which follows the header of a ridge-count
 * area and comes before its triples. It names the three defined methods for display and tests that
 * the value lies in their range.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields
{
    public class RidgeCountExtractionMethod : Field
    {
        #region Constructors
        public RidgeCountExtractionMethod()
        {
            FieldName = "Ridge Count Extraction Method";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public RidgeCountExtractionMethod(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        public override string DataValueContext
        {
            get
            {
                string description;

                // Values 0, 1 and 2 are named; any other value shows an empty text, and the range
                // test below reports it.
                switch (NumericValue)
                {
                    case 0:
                        description = "Non-specific.";
                        break;
                    case 1:
                        description = "Four-neighbour (quadrants).";
                        break;
                    case 2:
                        description = "Eight-neighbour (octants).";
                        break;
                    default:
                        description = string.Empty;
                        break;
                }

                return description;
            }
        }
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // Override data skips the range test and leaves only the base checks.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Values 0 to 2 inclusive pass; 3 or higher fails at L1.
        /// </summary>
        private Result Value()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("27") + " - Value Within Range";

            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0U, 2U);
        }
        #endregion
    }
}
