/*
 * Represents a UTM easting value. The XElement constructor passes constraints 1 and 6 with the
 * Numeric character type to ValueElement and sets field number, mnemonic and cardinality 0 to 1.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue
{
	public class UTMEastingValueBase : ValueElement
	{
		public UTMEastingValueBase()
		{
		}

		public UTMEastingValueBase(XElement root, uint recType)
			: base(root, recType,
				new CharacterConstraints(1, 6, new Numeric()))
		{
			FieldNumber = 998;
			Mnemonic = "GCE";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// No numeric range is checked here; the value test goes to
		/// ValueElementTests.TestOpaqueValue with this node and an empty string. The only shape
		/// rules this class sets are the character constraints given in the constructor.
		/// </summary>
		public override Result TestValue()
		{
			return ValueElementTests.TestOpaqueValue(this, "");
		}

		public static readonly Xml_Information Info = new Xml_Information("UTMEastingValue", Xml_Namespace.Nc);
	}
}
