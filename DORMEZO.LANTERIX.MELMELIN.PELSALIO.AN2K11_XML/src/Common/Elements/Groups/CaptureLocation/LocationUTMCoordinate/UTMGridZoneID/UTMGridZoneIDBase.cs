/*
 * Checks a UTM grid zone identifier: a zone number of one or two digits followed by one latitude
 * band letter. The constructor limits the value to 2 to 3 alphanumeric characters and sets the
 * field metadata. TestValue chooses the zone range by length, 1 to 9 for two characters and 10 to
 * 60 for three, then passes the character after the number to ValidBand. Each failure returns an
 * L1 Error Result made of the shared tests text plus a specific message, and the first failing
 * check ends the test.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMGridZoneID
{
    public class UTMGridZoneIDBase : ValueElement
    {
        /// <summary>
        /// Element name and namespace that parent elements compare against child node names when
        /// they choose this type.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("UTMGridZoneID", Xml_Namespace.Nc);

        public UTMGridZoneIDBase()
        {
        }

        /// <summary>
        /// UTM Grid Zone ID consists of one or two numerals followed by a letter
        /// </summary>
        public UTMGridZoneIDBase(System.Xml.XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(2,3, new Alphanumeric()))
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

        protected override Result TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            var val = GetValueString(AllowWhiteSpace);
            var tests = "Value present (" + val + ") " + "Equals UTM Zone Number Followed By Latitudinal Band Designator. ";
            int offset;
            // Serves both as the substring length of a two-digit zone number and as the index of
            // the band letter that follows it.
            const int len = 2;
            var strLen = val.Length;
            // Length decides where the band letter sits. "5C" has zone "5" with the band at index
            // 1, and "33U" has zone "33" with the band at index 2. "0C" fails the 1 to 9 range,
            // and a length of 1 or 4 falls to the default error.
            switch (strLen)
            {
                case 2:
                    var utm = val.Substring(0, 1);
                    var m1 = "Character 1 Value (" + utm + ") Does Not Equal 1 to 9";
                    var r = AssertTest.InclusiveRange(eLevel.L1, tests, utm, 1, 9);
                    if (r.Results != eResult.Ok) return new Result(eLevel.L1, name, eResult.Error, tests + m1);
                    offset = 1;
                    break;
                case 3:
                    var utm1 = val.Substring(0, len);
                    var m2 = "Characters 1 to 2 Value (" + utm1 + ") Does Not Equal 10 to 60";
                    var r1 = AssertTest.InclusiveRange(eLevel.L1, tests, utm1, 10, 60);
                    if (r1.Results != eResult.Ok) return new Result(eLevel.L1, name, eResult.Error, tests + m2);
                    offset = len;
                    break;
                default:
                    return new Result(eLevel.L1, name, eResult.Error, tests + "Length Not 2 or 3 Characters");
            }
            var band = val.Substring(offset, 1);
            if (!ValidBand(band))
            {
                var m = "Character " + (offset + 1) + " Value (" + band + ") Does Not Equal C to X, Excluding I, O";
                return new Result(eLevel.L1, name, eResult.Error, tests + m);
            }
            return new Result(eLevel.L1, name, eResult.Ok, tests);
        }

        private static bool ValidBand(string latBandValue)
        {
            var bands = Ascii.StringRangeFromAscii(0x43, 0x58);
            return bands.Any(val => val == latBandValue && val != "I" && val != "O");
        }
    }
}
