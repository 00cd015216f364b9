/*
 * Represents a UTM grid zone value: a zone number followed by one latitude band letter. The
 * XElement constructor passes constraints 2 and 3 with the Alphanumeric type, which match the two
 * lengths TestValue accepts. TestValue splits the string by its length and checks the zone digits
 * with AssertTest.InclusiveRange. It then checks the last character with ValidBand and returns the
 * first failure as an L1 error, with rwa as the common message prefix.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
 using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID
{
	public class UTMGridZoneIDBase : ValueElement
	{
		public UTMGridZoneIDBase()
		{
		}

		public UTMGridZoneIDBase(XElement root, uint recType)
			: base(root, recType,
				new CharacterConstraints(2, 3, new Alphanumeric()))
		{
			FieldNumber = 998;
			Mnemonic = "GCM";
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
			string rwa = $"Value present ({value}) Equals UTM Zone Number Followed By Latitudinal Band Designator. ";
			// cursor is the index of the band letter: 1 for a two-character value and 2 for a
			// three-character one, so the band is always the last character.
			int cursor;
			// Example: "5N" takes this branch, "5" is checked against 1 to 9 and cursor becomes 1.
			// "33T" takes the next branch, "33" is checked against 10 to 60 and cursor becomes 2.
			// "331T" falls through to the length error.
			if (value.Length == 2)
			{
				string subValue = value.Substring(0, 1);
				string rwerror = $"Character 1 Value ({subValue}) Does Not Equal 1 to 9";
				Result r = AssertTest.InclusiveRange(eLevel.L1, rwa, subValue, 1, 9);
				// Only the Results field of the inner assertion is used; its message is replaced
				// by rwa plus the specific error text.
				if (r.Results != eResult.Ok)
				{
					return new Result(eLevel.L1, testName, eResult.Error, rwa + rwerror);
				}
				cursor = 1;
			}
			else if (value.Length == 3)
			{
				string subValue = value.Substring(0, 2);
				string rwerror = $"Characters 1 to 2 Value ({subValue}) Does Not Equal 10 to 60";
				// A two-digit zone below 10, such as "05", fails here, so zones 1 to 9 must be
				// written with one digit.
				Result r = AssertTest.InclusiveRange(eLevel.L1, rwa, subValue, 10, 60);
				if (r.Results != eResult.Ok)
				{
					return new Result(eLevel.L1, testName, eResult.Error, rwa + rwerror);
				}
				cursor = 2;
			}
			else
			{
				return new Result(eLevel.L1, testName, eResult.Error, rwa + "Length Not 2 or 3 Characters");
			}

			string bandValue = value.Substring(cursor, 1);
			if (!ValidBand(bandValue))
			{
				string rwerror = $"Character {cursor + 1} Value ({bandValue}) Does Not Equal C to X, Excluding I, O";
				return new Result(eLevel.L1, testName, eResult.Error, rwa + rwerror);
			}

			return new Result(eLevel.L1, testName, eResult.Ok, rwa);
		}

		private static bool ValidBand(string latBandValue)
		{
			List <string> validBands = Ascii.StringRangeFromAscii(67, 88);
			return validBands.ToList().Any(val => val == latBandValue && val != "I" && val != "O");
		}

		public static readonly Xml_Information Info = new Xml_Information("UTMGridZoneID", Xml_Namespace.Nc);
	}
}
