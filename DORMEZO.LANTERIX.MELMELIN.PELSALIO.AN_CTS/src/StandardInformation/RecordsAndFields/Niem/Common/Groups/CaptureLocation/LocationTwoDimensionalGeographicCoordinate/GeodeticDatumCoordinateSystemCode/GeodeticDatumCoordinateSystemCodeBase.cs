/*
 * Checks a geodetic datum code in two stages. TestValue first looks the value up in Table 6 of the
 * 2011 tables through ValueElementTests.TestValueInTable and returns that result if it is Ok.
 * Otherwise it accepts the value as a user-defined code only when it has 3 to 6 characters that
 * Alphanumeric accepts. The same 3 to 6 alphanumeric rule is also given to the base as the
 * element's character constraint.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemCode
{
    /// <summary>
    ///     The identification, as assigned by a standards-setting body, of a code from a specific coordinate system based on 
    ///     an ellipsoid and map projection that approximate the shape of the earth.
    /// </summary>
    public class GeodeticDatumCoordinateSystemCodeBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public GeodeticDatumCoordinateSystemCodeBase()
        {
        }

        /// <summary>
        /// The base receives a 3 to 6 character Alphanumeric constraint, matching the user-defined
        /// rule TestValue applies after a failed table lookup.
        /// </summary>
        public GeodeticDatumCoordinateSystemCodeBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 6, new Alphanumeric()))
        {
            FieldNumber = 998;
            Mnemonic = "GDC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// This Info uses the Biom namespace, so parents must match that namespace for the node to
        /// be wrapped as this type.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("GeodeticDatumCoordinateSystemCode",
            Xml_Namespace.Biom);

        /// <summary>
        /// Runs only the inherited checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {

            string resultName = TestNameFormat("Value");


            // The table listing comes from the statically imported AnsiPelsalioTableListing.
            Result valueIsInList = ValueElementTests.TestValueInTable(this, resultName,
                AnsiPelsalioTables2011.Table6GeographicCoordinateDatumCodeValues);

            // A listed code returns here, so it never reaches the length and character-type checks
            // below.
            if (valueIsInList.Results == eResult.Ok)
                return valueIsInList;

            // Reached only when the table lookup did not return Ok.
            string value = GetValueString(); // The value is not in the list, so test it to be a valid user-defined entry

            int valueLength = value.Length;
            // For example, "ABC" gives length 3 and passes, while "AB" (2) and "ABCDEFG" (7) fail.
            bool isValidLength = valueLength >= 3 && valueLength <= 6;
            bool isValidType = new Alphanumeric().StringIsOfType(value);
            // Both conditions must hold; a 4-character value that Alphanumeric rejects is still an
            // Error.
            bool userDefinedValueIsValid = isValidLength && isValidType;
            // The same message text is attached whether the result is Ok or Error.
            return new Result(eLevel.L1, resultName, userDefinedValueIsValid ? eResult.Ok : eResult.Error,
                 string.Format("Value present ({0}) is not present in Table 6, so must be a valid user-defined entry of 3 to 6 alphanumeric characters.", value));
        }

    }
}
