/*
 * Checks a UTM grid zone identifier, which is a zone number followed by one latitude band letter.
 * The constructor limits the value to 2 to 3 alphanumeric characters. TestValue uses the length to
 * decide how many leading digits form the zone number, range-checks that number, then passes the
 * final character to ValidBand. For example, "33T" splits into "33", which lies within 10 to 60,
 * and "T", so it passes. "5C" passes through the one-digit branch. Every failure returns early
 * with an ERROR result that appends the specific reason to a shared message prefix.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID
{
	/// <summary>
	/// Class definition for the UTMGridZoneIDBase element type.
	/// </summary>
	public class UTMGridZoneIDBase : ValueElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public UTMGridZoneIDBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this element value from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this elements owner record</param>
		public UTMGridZoneIDBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(2, 3, new Alphanumeric()))
		{
			// Field number 998 is also used by the easting and northing values; the mnemonic is
			// what tells this element apart.
			this.FieldNumber = 998;
			this.Mnemonic = "GCM";
			this.CardinalityMin = 0;
			this.CardinalityMax = 1;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Method the implements the conformance testing for the element.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Method to determine if the elements value is conformant.
		/// </summary>
		/// <returns></returns>
		public override Result TestValue()
		{
			Result ret, tResult;
			string testName, val;
			int chkChrStartIndex;

			testName = this.TestNameFormat("Value");

			val = this.GetValueString();
			// ret is never returned; it only supplies the message prefix. Even the passing result
			// reuses this "Value present" text.
			ret = new Result(eLevel.FIVE, testName, eResult.ERROR,
				"Value present (" + val + ") Equals UTM Zone Number Followed By Latitudinal Band Designator. ");

			// The length decides where the zone number ends. chkChrStartIndex records the index of
			// the band letter that follows it.
			if (val.Length == 2)
			{
				var gridZoneNumber = val.Substring(0, 1);
				// The single digit must lie from 1 to 9, so "0T" fails here.
				tResult = AssertTest.InclusiveRange(eLevel.FIVE, testName, gridZoneNumber, 1, 9);
				if (tResult.Results != eResult.PASS)
				{
					return new Result(eLevel.FIVE, testName, eResult.ERROR,
						ret.Message + "Character 1 Value (" + gridZoneNumber + ") Does Not Equal 1 to 9");
				}
				chkChrStartIndex = 1;
			}
			else if (val.Length == 3)
			{
				var val1 = val.Substring(0, 2);
				// Two digits must lie from 10 to 60. A zero-padded "07" is read as 7 and fails,
				// and so does "61".
				tResult = AssertTest.InclusiveRange(eLevel.FIVE, testName, val1, 10, 60);
				if (tResult.Results != eResult.PASS)
				{
					return new Result(eLevel.FIVE, testName, eResult.ERROR,
						ret.Message + "Characters 1 to 2 Value (" + val1 + ") Does Not Equal 10 to 60");
				}
				chkChrStartIndex = 2;
			}
			else
			{
				// Any other length, including an empty value, ends here, before either Substring
				// call could run.
				return new Result(eLevel.FIVE, testName, eResult.ERROR,
					ret.Message + "Length Not 2 or 3 Characters");
			}

			// The band is always the last character: index 1 for two-character values and index 2
			// for three-character values.
			var latBandVal = val.Substring(chkChrStartIndex, 1);
			if (!ValidBand(latBandVal))
			{
				// chkChrStartIndex + 1 gives the 1-based position, so "33I" reports "Character 3".
				return new Result(eLevel.FIVE, testName, eResult.ERROR,
					ret.Message + "Character " + (chkChrStartIndex + 1) + " Value (" + latBandVal +
					") Does Not Equal C to X, Excluding I, O");
			}

			return new Result(eLevel.FIVE, testName, eResult.PASS, ret.Message);
		}

		private static bool ValidBand(string latBandValue)
		{
			var validChars = Ascii.StringRangeFromAscii((byte)'C', (byte)'X');
			return validChars.Any(val => val == latBandValue && val != "I" && val != "O");
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("UTMGridZoneID", Xml_Namespace.Nc);

		#endregion Information
	}
}
