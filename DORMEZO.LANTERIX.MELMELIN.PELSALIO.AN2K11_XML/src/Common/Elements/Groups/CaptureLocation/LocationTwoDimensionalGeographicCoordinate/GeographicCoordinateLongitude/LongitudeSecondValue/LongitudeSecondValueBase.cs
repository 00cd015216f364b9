/*
 * Describes the optional seconds part of a longitude as a value element with field number 998 and
 * mnemonic LGS. The constructor fixes the character rules at 1 to 8 numeric characters plus the
 * period, for example "12.345", which is 6 characters. TestValue then passes the value to
 * AssertTest.ExclusiveRange with the bounds 0 and 60 at level L1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue
{
    public class LongitudeSecondValueBase : ValueElement
    {
        public LongitudeSecondValueBase() { }

        public LongitudeSecondValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = 998;
            Mnemonic = "LGS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        /// <summary>
        /// Adds nothing of its own and defers entirely to the base checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        protected override Result TestValue()
        {
            // The title is built from ValueTitle with no extra argument and labels the range
            // result.
            string valueTitle = TestNameFormat(ValueTitle, null);
            return AssertTest.ExclusiveRange(eLevel.L1, valueTitle, GetValueString(AllowWhiteSpace), 0d, 60d);
        }
        public static readonly Xml_Information Info = new Xml_Information("LongitudeSecondValue", Xml_Namespace.Nc);
    }
}
