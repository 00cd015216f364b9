/*
 * Models the latitude-minute part of a geographic coordinate as an optional value element in the
 * Nc namespace. The base class applies a character rule of 1 to 8 digits or periods. TestValue
 * then adds a numeric range check with the bounds 0 and 60.
 */
using System;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate
    .GeographicCoordinateLatitude.LatitudeMinuteValue
{
    public class LatitudeMinuteValueBase : ValueElement
    {
        /// <summary>
        /// Name and namespace of this element; parsers in this code match a child node to its type
        /// by comparing the node name with Info.FullyQualifiedElementName.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LatitudeMinuteValue", Xml_Namespace.Nc);

        public LatitudeMinuteValueBase()
        {
        }

        /// <summary>
        /// Hands the base a constraint of 1 to 8 characters drawn from digits plus the period, so a
        /// text such as 30.25 (five characters) passes the character tests.
        /// </summary>
        public LatitudeMinuteValueBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = 998;
            // Cardinality 0..1: the element is optional and may occur at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            String test = TestNameFormat(ValueTitle);
            // Uses the lower-inclusive range helper with the bounds 0 and 60; the test name comes
            // from ValueTitle, so the result is labelled for this element.
            return AssertTest.InclusiveRangeLower(eLevel.L1, test, GetValueString(AllowWhiteSpace), 0d, 60d);
        }
    }
}
