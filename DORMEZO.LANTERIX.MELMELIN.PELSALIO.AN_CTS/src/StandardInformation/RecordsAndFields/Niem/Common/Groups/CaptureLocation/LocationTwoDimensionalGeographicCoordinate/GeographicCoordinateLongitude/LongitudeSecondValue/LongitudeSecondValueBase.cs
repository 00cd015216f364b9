/*
 * Represents a longitude second value, built and tested like the minute value. The XElement
 * constructor sets constraints 1 and 8 with the period special character set, field number and
 * cardinality 0 to 1, plus its own mnemonic; Info gives its own element name.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue
{
	public class LongitudeSecondValueBase : ValueElement
	{
		public LongitudeSecondValueBase()
		{
		}

		public LongitudeSecondValueBase(XElement root, uint recType)
			: base(root, recType,
				new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
		{
			FieldNumber = 998;
			Mnemonic = "LGS";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		public override void Test()
		{
			base.Test();
		}

		public override Result TestValue()
		{
			string testName = TestNameFormat("Value");
			string value = GetValueString(false);
			// The value text goes unparsed to InclusiveRangeLower with bounds 0.0 and 60.0. The
			// assertion result is returned as is, named by TestNameFormat from "Value", at level
			// L1.
			return AssertTest.InclusiveRangeLower(eLevel.L1, testName, value, 0.0, 60.0);
		}

		public static readonly Xml_Information Info = new Xml_Information("LongitudeSecondValue", Xml_Namespace.Nc);
	}
}
