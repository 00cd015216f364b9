/*
 * Represents a longitude degree value. The XElement constructor passes constraints 1 and 10, with
 * a numeric type using the negative-decimal special characters, to ValueElement, and sets field
 * number, mnemonic and cardinality 0 to 1. TestValue then requires the value to lie between -180.0
 * and 180.0 at level L1.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue
{
	public class LongitudeDegreeValueBase : ValueElement
	{
		public LongitudeDegreeValueBase()
		{
		}

		public LongitudeDegreeValueBase(XElement root, uint recType)
			: base(root, recType,
				new CharacterConstraints(1, 10, new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
		{
			FieldNumber = 998;
			Mnemonic = "LGD";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			// The string from GetValueString goes to AssertTest.InclusiveRange unparsed. The
			// bounds -180.0 and 180.0 are doubles, unlike the integer bounds the UTM zone check
			// uses, and the result is returned unchanged under the name that TestNameFormat builds
			// from "Value".
			string testName = TestNameFormat("Value");
			string value = GetValueString(false);
			return AssertTest.InclusiveRange(eLevel.L1, testName, value, -180.0, 180.0);
		}

		public static readonly Xml_Information Info = new Xml_Information("LongitudeDegreeValue", Xml_Namespace.Nc);
	}
}
