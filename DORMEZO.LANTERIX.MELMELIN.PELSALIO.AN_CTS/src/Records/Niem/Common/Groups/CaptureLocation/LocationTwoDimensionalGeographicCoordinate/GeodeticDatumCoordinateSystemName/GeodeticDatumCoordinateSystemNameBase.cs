/*
 * Validates an optional free-form datum name value with mnemonic GDC and cardinality 0 to 1.
 * Unlike the code element there is no table lookup, and TestValue builds its own INTER result from
 * two checks on the value string.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemName
{
    public class GeodeticDatumCoordinateSystemNameBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "GeodeticDatumCoordinateSystemName", Xml_Namespace.Biom );

        public GeodeticDatumCoordinateSystemNameBase ()
        {
        }

        public GeodeticDatumCoordinateSystemNameBase ( XmlNode root, uint recType ) : base ( root, recType, new CharacterConstraints ( 3, 6, new Alphanumeric () ) )
        {
            FieldNumber = 998;
            Mnemonic = "GDC";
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

            string value = GetValueString ();

            // Only the Results field of the base class's TestCharCount result is kept; its message
            // is replaced by the one built below.
            Result characterCount = TestCharCount ();

            // The character type here is AsciiPrintable, while the base constructor was given
            // Alphanumeric, so the two checks rest on different character types.
            bool isAscii = new AsciiPrintable ().StringIsOfType ( value );

            // Both checks must hold: e.g. ABCD passes only if the count check passes and every
            // character is printable ASCII, and failing either gives FAIL.
            bool pass = characterCount.Results == eResult.PASS && isAscii;

            string msg = string.Format (
                    "Value present ({0}) is a valid user-defined value of 3 to 6 characters of 7-bit ASCII.",
                    value
                                       );

            return new Result ( eLevel.INTER, testName, pass ? eResult.PASS : eResult.FAIL, msg );
        }
    }
}
