/*
 * Sets the impression capture category check for one record type by overriding only TestValue of
 * the shared base. The constructors just forward to the base. Accepted values are the union of
 * three ranges: 0 to 3, the single value 8, and 20 to 29. A value passes if it falls in any one of
 * them.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageImpressionCaptureCategoryCode
{
    public class Type14_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        public Type14_FingerprintImageImpressionCaptureCategoryCode()
        {
        }
        /// <summary>
        /// Adds nothing, so constraints, field number and mnemonic all come from the base.
        /// </summary>
        public Type14_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType) : base(root, recType)
        {
        }

        #region Validation

        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle, null);
            string valueToTest = GetValueString(AllowWhiteSpace);
            // The 8 entry uses equal bounds to admit just that one value. For example, 2, 8 and 25
            // are accepted, while 5, 12 and 30 are rejected.
            var validSet = new List<ValueRange> {new ValueRange(0, 3), new ValueRange(8, 8), new ValueRange(20, 29)};
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, testTitle, valueToTest, validSet);
        }

        #endregion Validation
    }
}
