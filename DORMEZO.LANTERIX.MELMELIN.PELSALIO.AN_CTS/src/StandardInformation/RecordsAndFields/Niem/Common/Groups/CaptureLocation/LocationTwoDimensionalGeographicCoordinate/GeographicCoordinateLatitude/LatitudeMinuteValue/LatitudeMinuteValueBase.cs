/*
 * Wraps the minutes part of a latitude as 1 to 8 characters of digits and the period special
 * character. The degree value uses NegativeDecimalSpecialChars instead. TestValue checks the value
 * against 0.0 and 60.0 with AssertTest.InclusiveRangeLower rather than InclusiveRange.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue
{
    /// <summary>
    ///     Latitude Minute value 
    /// </summary>
    public class LatitudeMinuteValueBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public LatitudeMinuteValueBase()
        {
        }

        /// <summary>
        /// PeriodSpecialChar is the special-character set given here, where the degree value passes
        /// NegativeDecimalSpecialChars.
        /// </summary>
        public LatitudeMinuteValueBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
        {
            FieldNumber = 998;
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// GeographicCoordinateLatitudeBase matches a child to this type through this Info.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LatitudeMinuteValue",
            Xml_Namespace.Nc);

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The range call differs from the degree value's: InclusiveRangeLower instead of
        /// InclusiveRange.
        /// </summary>
        public override Result TestValue()
        {
            string resultName = TestNameFormat("Value");
            // For example, "30.5" is 4 characters and lies between 0.0 and 60.0; how a value of
            // exactly 60.0 is scored depends on InclusiveRangeLower.
            return AssertTest.InclusiveRangeLower(eLevel.L1, resultName, GetValueString(), 0.0, 60.0);
        }
    }
}
