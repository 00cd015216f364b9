using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class ImageHorizontalPixelDensityValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageHorizontalPixelDensityValue", Xml_Namespace.Biom);

        public ImageHorizontalPixelDensityValueBase() { }

        public ImageHorizontalPixelDensityValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = 9;
            Mnemonic = "THPS";
        }

        /// <summary>
        /// Lets other record types reuse this density check under their own field number and
        /// mnemonic.
        /// </summary>
        public ImageHorizontalPixelDensityValueBase(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = mnem;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            return AssertTest.InclusiveRange(eLevel.L1, testName, GetValueString(AllowWhiteSpace), 1u, 99999);
        }
    }
}
