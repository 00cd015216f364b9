/*
 * Represents a longitude minute value. The XElement constructor gives ValueElement constraints 1
 * and 8, with the period special character set instead of the negative-decimal set the degree
 * value uses, and sets field number, mnemonic and cardinality 0 to 1. TestValue checks the value
 * against 0.0 and 60.0 at level L1.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue
{
	public class LongitudeMinuteValueBase : ValueElement
	{
		public LongitudeMinuteValueBase()
		{
		}

		public LongitudeMinuteValueBase(XElement root, uint recType)
			: base(root, recType,
				new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
		{
			FieldNumber = 998;
			Mnemonic = "LGM";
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
			// Calls InclusiveRangeLower where the degree value calls InclusiveRange, so how 60.0
			// itself is treated is decided by that method. The second value uses the same call and
			// bounds.
			return AssertTest.InclusiveRangeLower(eLevel.L1, testName, value, 0.0, 60.0);
		}

		public static readonly Xml_Information Info = new Xml_Information("LongitudeMinuteValue", Xml_Namespace.Nc);
	}
}
