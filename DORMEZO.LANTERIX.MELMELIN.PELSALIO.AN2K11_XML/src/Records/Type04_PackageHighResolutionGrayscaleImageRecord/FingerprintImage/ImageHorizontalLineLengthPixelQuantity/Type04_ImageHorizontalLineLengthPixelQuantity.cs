/*
 * Specializes the shared horizontal line length element for the high-resolution grayscale
 * fingerprint record. It keeps the inherited constraints, field number and mnemonic, and narrows
 * only the accepted value range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageHorizontalLineLengthPixelQuantity
{
    public class Type04_ImageHorizontalLineLengthPixelQuantity : ImageHorizontalLineLengthPixelQuantityBase
    {
        public Type04_ImageHorizontalLineLengthPixelQuantity()
        {
        }

        #region [Constructors]

        /// <summary>
        /// All setup comes from the base constructor; this class changes nothing there.
        /// </summary>
        public Type04_ImageHorizontalLineLengthPixelQuantity(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        #endregion

        #region [Test Base]

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string incomingTitle = TestNameFormat(ValueTitle);
            // The upper bound 65535 replaces the base class's 99999, so 70000 fits the five-digit
            // constraint yet fails here, while 10 through 65535 inclusive pass.
            return AssertTest.InclusiveRange(eLevel.L1, incomingTitle, GetValueString(AllowWhiteSpace), 10u, 65535);
        }

        #endregion
    }
}
