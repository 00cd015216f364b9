using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    /// <summary>
    /// Field 17.020 (ECL): eye color, a code of Table 17.
    /// </summary>
    public class Type17_IrisEyeColorAttributeCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisEyeColorAttributeCode", Xml_Namespace.Biom);

        public Type17_IrisEyeColorAttributeCode()
        {
        }

        public Type17_IrisEyeColorAttributeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 3, new Alphabetic()))
        {
            FieldNumber = 20;
            Mnemonic = "ECL";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            return ValueElementTests.TestValueInTable(this, testName, Tables.Table17);
        }
    }
}
