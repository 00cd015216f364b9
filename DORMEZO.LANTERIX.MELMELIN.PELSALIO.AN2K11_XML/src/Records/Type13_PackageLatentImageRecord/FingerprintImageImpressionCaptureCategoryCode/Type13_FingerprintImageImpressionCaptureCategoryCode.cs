/*
 * Type 13 variant of the impression capture category code. It reuses the base constructor's
 * one-to-two-digit numeric format and accepts only codes that fall inside a fixed set of ranges.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageImpressionCaptureCategoryCode
{

    //27    11    3    Fingerprint Impression Type        IMP                3, 15    0..1        N[1..2]
    //28    13    3    Fingerprint Impression Type        IMP                3, 15    0..1        N[1..2]
    public class Type13_FingerprintImageImpressionCaptureCategoryCode
        : FingerprintImageImpressionCaptureCategoryCodeBase
    {
       #region Constructors

        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type13_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type13_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType)
            : base(root, recType)
        {
        }
        #endregion


        #region Methods

        protected override Result TestValue()
        {
            var strParent = TestNameFormat(ValueTitle);
            var valueStr = GetValueString(AllowWhiteSpace);

            // Values 8 to 11, 16 to 27, 30 and 31 lie outside every range. For example, "13" falls
            // in 12 to 15, while "10" matches none of them. The pairs (28, 28) and (29, 29) each
            // name a single code.
            List<ValueRange> lstRanges = new List<ValueRange>
                                             {
                                                 new ValueRange(4, 7),
                                                 new ValueRange(12, 15),
                                                 new ValueRange(28, 28),
                                                 new ValueRange(29, 29),
                                                 new ValueRange(32, 39)
                                             };

            // Unlike the Type 15 variant, which compares against a list of strings, this passes
            // the text to a check against the integer bounds of the ranges above.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, strParent, valueStr, lstRanges);
        }

        #endregion
    }
}
