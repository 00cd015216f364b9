using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemCode
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Geodetic Datum Coordinate System Code
    /// Common.Capture Location.Location Two-Dimensional Geographic Coordinate.Geodetic Datum Coordinate System Code is a ValueElement.
    /// Common.Capture Location.Location Two-Dimensional Geographic Coordinate.Geodetic Datum Coordinate System Code is an Optional element of
    /// Common.Capture Location.Location Two-Dimensional Geographic Coordinate.
    /// Cardinality: [0,1].
    /// </summary>
    public class GeodeticDatumCoordinateSystemCodeBase : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("GeodeticDatumCoordinateSystemCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public GeodeticDatumCoordinateSystemCodeBase()
        {}

        /// <summary>
        /// The construction that is used by the Common__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">A valid Type of record. (This element is not dependent on a Type nor a field number and can be any valid number.)</param>
        public GeodeticDatumCoordinateSystemCodeBase(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(3, 6, new Alphanumeric()))
        {
            // Field number 998 sets this common element apart from numbered record fields; the
            // element does not depend on any record type.
            FieldNumber = 998;
            Mnemonic = "GDC";

            // This element is optional and may appear at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion


        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test enforces 3 to 6 alphanumeric characters.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            // The same name labels both the table result and the fallback result below.
            var testName = TestNameFormat(ValueTitle);

            //Test for value in Table 6.
            var valueTest = ValueElementTests.TestValueInTable(this, testName, Tables.Table6);

            // A Table 6 match is accepted at once, without the user-defined length and character
            // check.
            if (valueTest.Results == eResult.Ok)
                return valueTest;

            //Get trimmed version of value.
            var value = GetValueString(AllowWhiteSpace);
            // The length is taken after trimming, so surrounding white space does not count toward
            // the 3 to 6 limit.
            var length = value.Length;

            // Both bounds are inclusive; for example "AB" fails at length 2 and "ABCDEFG" fails at
            // length 7.
            var lengthResult = length >= 3 && length <= 6;
            var characterResult = new Alphanumeric().StringIsOfType(value) ;
            // A value outside Table 6 fails as required unless it meets both the length and the
            // character rule.
            var result = lengthResult && characterResult ? eResult.Ok : eResult.Error;

            return new Result(eLevel.L1, testName, result, "Value present ({0}) is not present in Table 6, so must be a valid user-defined entry of 3 to 6 alphanumeric characters.");
        }

        #endregion
    }
}
