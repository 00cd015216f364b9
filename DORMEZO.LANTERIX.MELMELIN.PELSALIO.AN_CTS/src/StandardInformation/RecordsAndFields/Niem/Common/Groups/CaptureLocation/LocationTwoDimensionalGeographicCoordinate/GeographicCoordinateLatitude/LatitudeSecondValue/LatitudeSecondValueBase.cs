/*
 * Wraps the seconds part of a latitude as 1 to 8 characters of digits and the period special
 * character, with mnemonic LTS. TestValue checks the value against 0.0 and 60.0 with
 * AssertTest.InclusiveRangeLower, the same call and bounds as the minute value.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeSecondValue
{
    /// <summary>
    ///     Latitude Second value 
    /// </summary>
    public class LatitudeSecondValueBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public LatitudeSecondValueBase()
        {
        }

        /// <summary>
        /// The same constraint as the minute value: length 1 to 8 with PeriodSpecialChar.
        /// </summary>
        public LatitudeSecondValueBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = 998;
            Mnemonic = "LTS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        /// <summary>
        /// GeographicCoordinateLatitudeBase matches children against this Info, built from
        /// "LatitudeSecondValue" and the Nc namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LatitudeSecondValue",
            Xml_Namespace.Nc);

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Only the range is checked here; length and characters are covered by the constraint
        /// given to the base.
        /// </summary>
        public override Result TestValue()
        {
            string resultName = TestNameFormat("Value");
            // For example, "59.99" is 5 characters, within the limit of 8, and lies between 0.0
            // and 60.0; the raw string is passed, and InclusiveRangeLower decides how the bounds
            // themselves are scored.
            return AssertTest.InclusiveRangeLower(eLevel.L1, resultName, GetValueString(), 0.0, 60.0);
        }
    }
}
