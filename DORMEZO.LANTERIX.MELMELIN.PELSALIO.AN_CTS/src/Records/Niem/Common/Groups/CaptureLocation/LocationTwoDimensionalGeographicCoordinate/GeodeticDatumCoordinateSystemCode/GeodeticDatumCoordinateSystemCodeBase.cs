/*
 * Validates an optional datum code value. The constructor gives ValueElement an Alphanumeric
 * constraint with bounds 3 and 6, mnemonic GDC and cardinality 0 to 1. TestValue first looks the
 * value up in Table 6 of the 2011 tables and returns that result on a pass. Otherwise it accepts
 * the value only as a user-defined code of 3 to 6 alphanumeric characters.
 */
#region Namespace

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemCode
{
    public class GeodeticDatumCoordinateSystemCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "GeodeticDatumCoordinateSystemCode", Xml_Namespace.Biom );

        public GeodeticDatumCoordinateSystemCodeBase ()
        {
        }

        public GeodeticDatumCoordinateSystemCodeBase ( XmlNode root, uint recType ) : base ( root, recType, new CharacterConstraints ( 3, 6, new Alphanumeric () ) )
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

            Result r = ValueElementTests.TestValueInTable ( this, testName, AnsiPelsalioTables2011.Table6GeographicCoordinateDatumCodeValues );

            // A table hit ends the check; a table miss is not yet a failure, because a
            // user-defined code may still pass the fallback below.
            if ( r.Results == eResult.PASS )
            {
                return r;
            }

            string value = GetValueString ();

            int length = value.Length;

            // This uses the same 3 to 6 range as the constraints passed to the base constructor.
            // For example, a five-character code absent from the table passes length, while a
            // two-character one fails and yields FAIL regardless of its characters.
            bool lengthPass = length >= 3 && length <= 6;

            bool isAlphaNumeric = new Alphanumeric ().StringIsOfType ( value );

            bool pass = lengthPass && isAlphaNumeric;

            // The message always describes the fallback rule, whether pass is true or false.
            return new Result ( eLevel.INTER, testName, pass ? eResult.PASS : eResult.FAIL, string.Format ( "Value present ({0}) is not present in Table 6, so must be a valid user-defined entry of 3 to 6 alphanumeric characters.", value ) );
        }
    }
}
