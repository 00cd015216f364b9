/*
 * Holds field 13 ("SAP") of a type 10 record, which may occur at most once. The base is given
 * constraints of 1 or 2 numeric characters. TestValue then requires the value to be one of the
 * entries in Tables.Table10 through the shared ValueElementTests.TestValueInTable helper. A value
 * such as "7" must therefore be both a short numeric string and a listed table code.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionProfileCode
{
    using System.Xml;
    using AN2K11_XML.Classes.Elements;
    using Library.Enumerations;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using AN2K11_XML.Common.Tests;
    using Library.Classes;
    using Library.StandardInformation.An2K11Helpers;

    using Xml_Information = XML.Classes.Xml_Information;

    public class Type10_FaceImageAcquisitionProfileCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
          "FaceImageAcquisitionProfileCode",
          Xml_Namespace.Biom);

        public Type10_FaceImageAcquisitionProfileCode() { }

        public Type10_FaceImageAcquisitionProfileCode(XmlNode root, uint recType) : base(
            root, recType,
            new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 13;
            Mnemonic = "SAP";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            return ValueElementTests.TestValueInTable(
                this,
                testName,
                Tables.Table10);
        }
    }
}
