/*
 * Validates an optional, single-occurrence value element, field 998 with mnemonic GDC, built from
 * an XML node. Its constructor gives the base class a limit of 3 to 6 alphanumeric characters.
 * TestValue joins two checks into one level L1 result: the base class's character-count test and a
 * check that the value is printable ASCII. Test only runs the base class's tests.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeodeticDatumCoordinateSystemName
{
    public class GeodeticDatumCoordinateSystemNameBase : ValueElement
    {
        public GeodeticDatumCoordinateSystemNameBase()
        {
        }

        /// <summary>
        /// The constraint object passed here is what TestCharCount uses later. The cardinality of 0
        /// to 1 makes the field optional and allows it at most once.
        /// </summary>
        public GeodeticDatumCoordinateSystemNameBase(XmlNode root, UInt32 recType)
            : base(root, recType, new CharacterConstraints(3, 6, new Alphanumeric()))
        {
            FieldNumber = 998;
            Mnemonic = "GDC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        /// <summary>
        /// The field adds no checks of its own; all of its validation comes through the base class
        /// and TestValue.
        /// </summary>
        public override void Test()
        {
            base.Test();
            //Nothing to Test
        }

        public static readonly Xml_Information Info = new Xml_Information("GeodeticDatumCoordinateSystemName", Xml_Namespace.Biom);

        protected override Result TestValue()
        {
            //check user desired 8.998.005 Geodetic Datum Coordinate System Name field format
            eLevel level = eLevel.L1;
            string testName = TestNameFormat(ValueTitle, null);
            string value = GetValueString(AllowWhiteSpace);

            Result r = TestCharCount();
            AsciiPrintable asciiPrintable = new AsciiPrintable();
            // The printable check runs only when TestCharCount reports Ok. For example, a
            // 7-character value is an Error before its characters are looked at.
            bool valueFieldPassed = ((r.Results == eResult.Ok) ? (asciiPrintable.StringIsOfType(value)) : false);
            // The message text is the same whether the value passes or fails. Only the Ok or Error
            // result tells the two outcomes apart.
            string message = String.Format("Value present ({0}) is a valid user-defined value of 3 to 6 characters of 7-bit ASCII.", value);
            return new Result(level, testName, (valueFieldPassed) ? eResult.Ok : eResult.Error, message);
        }
    }
}
