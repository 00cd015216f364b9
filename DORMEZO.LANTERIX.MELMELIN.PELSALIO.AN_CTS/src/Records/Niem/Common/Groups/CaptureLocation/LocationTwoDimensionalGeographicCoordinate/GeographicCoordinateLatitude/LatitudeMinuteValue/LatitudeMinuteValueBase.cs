/*
 * Represents an optional latitude minute value. The XmlNode constructor gives ValueElement
 * constraints of 1 to 8 characters from NumericSpecial. It uses the period special-character set
 * rather than the negative-decimal set the degree value uses, and sets field number 998 and
 * cardinality 0 to 1 without a mnemonic. TestValue passes the value string to
 * AssertTest.InclusiveRangeLower with bounds 0.0 and 60.0 at level INTER.
 */
#region Namespace

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeMinuteValue
{
    public class LatitudeMinuteValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "LatitudeMinuteValue", Xml_Namespace.Nc );

        /// <summary>
        /// Parameterless form for serializers; it sets no constraints or cardinality.
        /// </summary>
        public LatitudeMinuteValueBase ()
        {
        }

        public LatitudeMinuteValueBase ( XmlNode root, uint recType )
                : base ( root, recType, new CharacterConstraints ( 1, 8, new NumericSpecial ( CharTypeSpecial.PeriodSpecialChar () ) ) )
        {
            FieldNumber = 998;
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test ()
        {
            base.Test ();
        }

        public override Result TestValue ()
        {
            string testName = TestNameFormat ( "Value" );

            // This uses InclusiveRangeLower, not the InclusiveRange call of the degree value, so
            // how 60.0 itself is treated is decided by that helper; 30.5 lies well inside either
            // way.
            return AssertTest.InclusiveRangeLower ( eLevel.INTER,
                                                    testName,
                                                    GetValueString (),
                                                    0.0,
                                                    60.0
                                                   );
        }
    }
}
