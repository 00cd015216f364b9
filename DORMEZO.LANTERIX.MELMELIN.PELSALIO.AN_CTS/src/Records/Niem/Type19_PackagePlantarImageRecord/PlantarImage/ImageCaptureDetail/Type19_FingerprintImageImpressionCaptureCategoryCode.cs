/*
 * Narrows the impression capture code check for this element: TestValue reads the element's value
 * and reports a fatal error unless it lies between 28 and 31 inclusive.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type19_PackagePlantarImageRecord.PlantarImage.ImageCaptureDetail
{ 
    public class Type19_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
    {
        public Type19_FingerprintImageImpressionCaptureCategoryCode(){}
        public Type19_FingerprintImageImpressionCaptureCategoryCode(XmlNode root, uint recType) : base(root, recType) { }

        public override Result TestValue()
        {
            string nameDesc = TestNameFormat("Value");
            string val = GetValueString();

            // Both bounds count as valid, so 28 and 31 pass while 27 and 32 fail at the
            // FATAL_ERROR level.
            return AssertTest.InclusiveRange(eLevel.FATAL_ERROR, nameDesc, val, 28u, 31);
        }
    }
}
