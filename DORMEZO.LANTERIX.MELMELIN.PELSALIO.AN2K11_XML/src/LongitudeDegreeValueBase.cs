/*
 * Models an optional longitude degree value in the Nc namespace, field 998 with mnemonic LGD,
 * occurring at most once. Its text is limited to 1 to 10 characters of digits plus the special
 * characters from CharTypeSpecial.NegativeDecimalSpecialChars. TestValue then checks the numeric
 * value against the inclusive range -180 to 180, compared as doubles.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.
    GeographicCoordinateLongitude.LongitudeDegreeValue
{
    public class LongitudeDegreeValueBase : ValueElement
    {
        public LongitudeDegreeValueBase() { }

        public LongitudeDegreeValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 10, new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
        {
            FieldNumber = 998;
            Mnemonic = "LGD";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public static readonly Xml_Information Info = new Xml_Information("LongitudeDegreeValue", Xml_Namespace.Nc);

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);
            // The bounds are double literals, so fractional values are compared as numbers. Both
            // 180 and -180 pass, while 180.5 and -181 fail.
            return AssertTest.InclusiveRange(eLevel.L1, testName, GetValueString(AllowWhiteSpace), -180d, 180d);
        }
    }
}
