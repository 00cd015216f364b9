/*
 * Represents the fingerprint impression capture category code as a value element with character
 * constraints (1, 2, Numeric). It tests that the value falls inside one of three allowed code
 * ranges.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode
{
    public class Type04_FingerprintImageImpressionCaptureCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageImpressionCaptureCategoryCode", Xml_Namespace.Biom);

        public Type04_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type04_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "IMP";
        }

        /// <summary>
        /// Only forwards to base.Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle, null);
            // The allowed codes lie in the ranges 0 to 3, 8, and 20 to 29. For example, 25 sits in
            // the third range, while 5 lies in none of them and fails.
            var lRanges = new List<ValueRange>
            {
                new ValueRange(0, 3),
                new ValueRange(8, 8),
                new ValueRange(20, 29)
            };
            // The value string is read with AllowWhiteSpace, and the result carries level
            // eLevel.L1.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, 
                testName, GetValueString(AllowWhiteSpace),
                lRanges);
        }
    }
}
