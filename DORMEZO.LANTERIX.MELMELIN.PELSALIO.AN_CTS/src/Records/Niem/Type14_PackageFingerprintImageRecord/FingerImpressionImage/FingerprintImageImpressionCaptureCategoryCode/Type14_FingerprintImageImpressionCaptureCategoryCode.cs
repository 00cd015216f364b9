/*
 * Overrides only the value check of the impression capture category code inside a Type-14 record,
 * leaving parsing to FingerprintImageImpressionCaptureCategoryCodeBase. TestValue reads the
 * element text and reports whether it falls inside one of three numeric ranges.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode
{
    /// <summary>
    ///     PELSALIO Element:
    ///     biom-af7:FingerprintImageImpressionCaptureCategoryCode
    /// </summary>
    public class Type14_FingerprintImageImpressionCaptureCategoryCode :
        FingerprintImageImpressionCaptureCategoryCodeBase
    {
        public Type14_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type14_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType)
            : base(
                root,
                recType)
        {
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            // The ranges are 0 to 3, the single value 8, and 20 to 29. ValueRange(8, 8) can only
            // name the value 8 if bounds are inclusive, so "8" and "25" pass, while "5" and "30"
            // fall outside every range.
            var expectedValues = new List<ValueRange>
                                     {
                                         new ValueRange(0, 3),
                                         new ValueRange(8, 8),
                                         new ValueRange(20, 29)
                                     };

            string actualValue = GetValueString();

            // Because the three ranges do not overlap, a value passes when it lies in any one of
            // them.
            return AssertTest.MemberOfMultipleRanges(eLevel.FIELD, name, actualValue, expectedValues);
        }
    }
}
