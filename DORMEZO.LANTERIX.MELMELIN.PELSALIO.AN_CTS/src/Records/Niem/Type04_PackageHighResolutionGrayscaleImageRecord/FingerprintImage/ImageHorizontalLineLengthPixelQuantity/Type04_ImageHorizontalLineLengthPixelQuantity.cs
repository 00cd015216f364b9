/*
 * Type 04 horizontal line length: it keeps the base's field number 6, mnemonic HLL and 2-to-5
 * character constraint, but narrows the accepted value to 10 through 65535.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageHorizontalLineLengthPixelQuantity
{
    public class Type04_ImageHorizontalLineLengthPixelQuantity : ImageHorizontalLineLengthPixelQuantityBase
    {
        public Type04_ImageHorizontalLineLengthPixelQuantity() { }

        public Type04_ImageHorizontalLineLengthPixelQuantity(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override void Test()
        {
            base.Test();
        }

        #region TestValue

        public override Result TestValue()
        {
            var testName = TestNameFormat("Value");
            // Replaces the base's 99999 upper bound: 70000 fits five characters but fails here,
            // while 65535 passes.
            return AssertTest.InclusiveRange(eLevel.FIVE, testName, GetValueString(false), 10u, 65535);
        }

        #endregion TestValue
    }
}
