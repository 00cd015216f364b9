/*
 * Represents a UTM northing value, set up like the easting value but with constraints 1 and 8 and
 * its own mnemonic and Info name. Its field number and cardinality 0 to 1 match the other location
 * values.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
 using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue
{
	public class UTMNorthingValueBase : ValueElement
	{
		public UTMNorthingValueBase()
		{
		}

		public UTMNorthingValueBase(XElement root, uint recType)
			: base(root, recType,
				new CharacterConstraints(1, 8, new Numeric()))
		{
			FieldNumber = 998;
			Mnemonic = "GCN";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			// As with the easting, the value check goes to ValueElementTests.TestOpaqueValue with
			// an empty string, so the only limits this class sets on the northing are the
			// constraints passed in its constructor.
			return ValueElementTests.TestOpaqueValue(this, "");
		}

		public static readonly Xml_Information Info = new Xml_Information("UTMNorthingValue", Xml_Namespace.Nc);
	}
}
