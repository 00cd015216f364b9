/*
 * Narrows the inherited capture-category code to the values accepted here. Construction is left
 * entirely to the base class, and only TestValue is replaced, so that the text is checked against
 * three numeric ranges instead of the base's rule.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode
{
    public class Type14_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        public Type14_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type14_FingerprintImageImpressionCaptureCategoryCode(XElement root, uint recType)
            : base(root, recType)
        {
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            var actual = GetValueString(false);
            // ValueRange(8, 8) only makes sense if the bounds are inclusive, so the accepted set
            // reads as 0–3, 8 and 20–29. For example, 2 and 25 pass, while 5 and 10 fall in no
            // range and give an L1 failure.
            var ranges = new List<ValueRange>
                         {
                             new ValueRange(0, 3),
                             new ValueRange(8, 8),
                             new ValueRange(20, 29)
                         };

            return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, actual, ranges);
        }
    }
}
