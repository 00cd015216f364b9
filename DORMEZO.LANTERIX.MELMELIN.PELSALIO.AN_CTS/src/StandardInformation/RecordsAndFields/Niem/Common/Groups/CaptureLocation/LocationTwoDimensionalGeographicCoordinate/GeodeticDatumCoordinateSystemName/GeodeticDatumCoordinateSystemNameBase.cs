/*
 * Wraps a geodetic datum system name. Its TestValue requires two things: the inherited
 * TestCharCount result must be Ok, and every character must be accepted by AsciiPrintable. The
 * constructor gives the base a 3 to 6 character Alphanumeric constraint, while TestValue checks
 * printable ASCII, so the two apply different character rules.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemName
{
    /// <summary>
    ///     The name of a specific coordinate system based on an ellipsoid and map projection that approximate the shape of the 
    ///     earth.
    /// </summary>
    public class GeodeticDatumCoordinateSystemNameBase : ValueElement
    {
        /// <summary>
        ///     default constructor
        /// </summary>
        public GeodeticDatumCoordinateSystemNameBase()
        {
        }

        /// <summary>
        /// Length bounds of 3 and 6 live in the constraint passed here, and TestCharCount below is
        /// the only place TestValue uses them.
        /// </summary>
        public GeodeticDatumCoordinateSystemNameBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 6, new Alphanumeric()))
        {
            FieldNumber = 998;
            // Carries the same GDC mnemonic as GeodeticDatumCoordinateSystemCodeBase.
            Mnemonic = "GDC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Parents match nodes by the fully qualified name formed from this name and the Biom
        /// namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("GeodeticDatumCoordinateSystemName", Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Unlike the datum code element, no table lookup happens; every value is judged as a
        /// user-defined entry.
        /// </summary>
        public override Result TestValue()
        {
            string resultName = TestNameFormat("Value");
            string value = GetValueString();
            // Only the Ok or not-Ok state of this result is used, so its own message does not
            // reach the returned Result.
            Result charCount = TestCharCount();
            AsciiPrintable asciiPrintable = new AsciiPrintable();
            bool isAsciiPrintable = asciiPrintable.StringIsOfType(value);
            // For example, "ABC" with an Ok count gives Ok, while a count failure gives Error even
            // if every character is printable ASCII.
            bool isValid = charCount.Results == eResult.Ok && isAsciiPrintable;
            string message = string.Format("Value present ({0}) is a valid user-defined value of 3 to 6 characters of 7-bit ASCII.", value);
            // The message is the same text for Ok and Error.
            return new Result(eLevel.L1, resultName, isValid ? eResult.Ok : eResult.Error, message);
        }
    }
}
