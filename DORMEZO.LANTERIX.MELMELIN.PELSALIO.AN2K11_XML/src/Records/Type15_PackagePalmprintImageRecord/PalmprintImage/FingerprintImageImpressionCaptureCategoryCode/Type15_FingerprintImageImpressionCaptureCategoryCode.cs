/*
 * Type 15 variant of the impression capture category code. It keeps the base's one-to-two-digit
 * numeric format and its Test, and only narrows the allowed values.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.FingerprintImageImpressionCaptureCategoryCode
{
    //27    11             IMP    Fingerprint Impression Type            3, 11    0..1        N[2
    public class Type15_FingerprintImageImpressionCaptureCategoryCode
        : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type15_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type15_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType)
            : base(root, recType)
        {
        }
        #endregion

        #region Methods

        protected override Result TestValue()
        {
            var strParent = TestNameFormat(ValueTitle);
            var valueStr = GetValueString(AllowWhiteSpace);
            // Only these four strings pass. Because this is string membership rather than a
            // numeric range, "10" passes, but a one-digit "9" or a code such as "12" does not.
            string[] rgstrValues = { "10", "11", "28", "29" };

            // The result is reported at level L1 under the name built from ValueTitle.
            return AssertTest.MemberOf(eLevel.L1, strParent, valueStr, rgstrValues);
        }
        #endregion
    }
}
