using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.
    GeographicCoordinateLatitude.LatitudeDegreeValue
{
    public class LatitudeDegreeValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LatitudeDegreeValue", Xml_Namespace.Nc);

        public LatitudeDegreeValueBase() { }

        public LatitudeDegreeValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 9, new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
        {
            FieldNumber = 998;
            Mnemonic = "LTD";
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
            // -90 to 90 degrees, both ends included.
            return AssertTest.InclusiveRange(eLevel.L2, testName, GetValueString(AllowWhiteSpace), -90d, 90d);
        }
    }
}
