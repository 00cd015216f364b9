/*
 * Represents an optional latitude degree value with mnemonic LTD. The XmlNode constructor gives
 * ValueElement constraints of 1 to 9 characters from NumericSpecial with negative-decimal special
 * characters. TestValue checks the value string with AssertTest.InclusiveRange between -90.0 and
 * 90.0 at level INTER.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLatitude.LatitudeDegreeValue
{
    public class LatitudeDegreeValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "LatitudeDegreeValue", Xml_Namespace.Nc );

        /// <summary>
        /// Parameterless form for serializers; constraints and mnemonic come only from the XmlNode
        /// constructor.
        /// </summary>
        public LatitudeDegreeValueBase ()
        {
        }

        public LatitudeDegreeValueBase ( XmlNode root, uint recType ) :
                base ( root, recType, new CharacterConstraints ( 1, 9, new NumericSpecial ( CharTypeSpecial.NegativeDecimalSpecialChars () ) ) )
        {
            FieldNumber = 998;
            Mnemonic = "LTD";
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

            // The string is handed to the range test unparsed; a value such as -45.5 lies inside
            // the bounds, while 90.5 falls outside them, and the nine-character limit leaves room
            // for text like -89.12345.
            return AssertTest.InclusiveRange ( eLevel.INTER,
                                               testName,
                                               GetValueString (),
                                               -90.0,
                                               90.0
                                              );
        }
    }
}
