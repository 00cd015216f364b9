/*
 * Defines the horizontal line length value element: 2 to 5 numeric characters, field number 6 and
 * mnemonic HLL. Its value test accepts integers from 10 through 99999 inclusive. Record-specific
 * subclasses can override TestValue to narrow this range.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class ImageHorizontalLineLengthPixelQuantityBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageHorizontalLineLengthPixelQuantity", Xml_Namespace.Biom);

        public ImageHorizontalLineLengthPixelQuantityBase()
        {
        }

        #region [Constructors]

        public ImageHorizontalLineLengthPixelQuantityBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 5, new Numeric()))
        {
            FieldNumber = 6;
            Mnemonic = "HLL";
        }

        #endregion

        #region [Test Base]

        protected override Result TestValue()
        {
            string incomingTitle = TestNameFormat(ValueTitle);
            // The bounds are inclusive, so 10 and 99999 pass and 9 fails; the limit of 2 to 5
            // digits spans the same numbers.
            return AssertTest.InclusiveRange(eLevel.L1, incomingTitle, GetValueString(AllowWhiteSpace), 10u, 99999);
        }

        public override void Test()
        {
            base.Test();
        }

        #endregion
    }
}
