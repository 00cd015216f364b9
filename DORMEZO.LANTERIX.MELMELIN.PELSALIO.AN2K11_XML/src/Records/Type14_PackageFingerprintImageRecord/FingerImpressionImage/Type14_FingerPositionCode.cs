using System.Xml;
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
    /// <summary>
    /// When the impressions in an Image structure of an Finger Image Record are grouped to capture a single biometric feature, each corresponding code is the same.
    /// </summary>
    public class Type14_FingerPositionCode : FingerPositionCodeBase
    {
        /// <summary>
        /// Default valid positions are 1 to 10 and 16 to 17, both inclusive. The list is replaced
        /// only when a caller supplies a non-empty one.
        /// </summary>
        private readonly List<ValueRange> _validValues = new List<ValueRange> { new ValueRange(1, 10), new ValueRange(16, 17) };

        public Type14_FingerPositionCode()
        {
            
        }
        /// <summary>
        /// Constructor WITHOUT the ability to override the validation
        /// </summary>
        /// <param name="root"></param>
        public Type14_FingerPositionCode(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            // This overrides the FGP mnemonic set by the base constructor.
            Mnemonic = mnem;
        }
        /// <summary>
        /// Constructor WITH the ability to override the validation
        /// </summary>
        /// <param name="root"></param>
        public Type14_FingerPositionCode(XmlNode root, uint recType, uint fldNum, string mnem, List<ValueRange> validValues)
            : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
            // A null or empty list keeps the defaults, so a caller cannot end up with an empty set
            // that every value would fail.
            if (validValues != null && validValues.Count > 0)
            {
                _validValues = validValues;
            }
        }
        #region Validation

        /// <summary>
        /// Tests if the value is a member of one of the valid finger position ranges.
        /// </summary>
        /// <returns></returns>
        protected override Result TestValue()
        {
            // The whole value string is tested against the ranges, so a value such as "11" fails
            // even though its characters pass the numeric constraint.
            string testTitle = TestNameFormat(ValueTitle, null);
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, testTitle, GetValueString(AllowWhiteSpace), _validValues);
        }

        #endregion Validation
    }
}
