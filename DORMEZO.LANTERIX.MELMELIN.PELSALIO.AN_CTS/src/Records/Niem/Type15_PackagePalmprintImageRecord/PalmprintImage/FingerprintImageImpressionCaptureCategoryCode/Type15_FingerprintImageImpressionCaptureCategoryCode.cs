/*
 * Checks that the value of a palmprint image impression capture category code is one of four fixed
 * codes. The constructors only forward to the base class.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage.FingerprintImageImpressionCaptureCategoryCode
{
    public class Type15_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        public Type15_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        public Type15_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            var in1 = GetValueString();
            // The value text from GetValueString goes to AssertTest.MemberOf along with the test
            // name and level ONE, and that call's Result is returned unchanged.
            var validFicicc = new[] {"10", "11", "28", "29"};
            return AssertTest.MemberOf(Enumerations.eLevel.ONE, name, in1, validFicicc);
        }
    }
}
