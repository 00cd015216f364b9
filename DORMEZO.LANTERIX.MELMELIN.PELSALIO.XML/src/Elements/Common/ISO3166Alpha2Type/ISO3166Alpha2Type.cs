using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.ISO3166Alpha2Type
{
    /// <summary>
    /// <c>ISO3166Alpha2Type</c> is a value element holding an ISO 3166-1 alpha-2 country code; the
    /// CountryCode elements of the 19794-14 modules take their check from it.
    /// </summary>
    public class ISO3166Alpha2Type : ValueElement
    {
        /// <summary>
        /// ISO 3166-1 alpha-2 codes (the list of AN_CTS ISO_3166_1.Alpha2Data).
        /// </summary>
        public static readonly List<string> Alpha2Codes = new List<string>
        {
            "ZM", "SE", "GD", "NE", "NZ", "ID", "ES", "BH", "LK", "HK", "GT", "ML", "DZ", "JP", "GY", "PN", "BW",
            "IR", "LA", "TK", "GE", "SM", "SD", "MR", "US", "LY", "IE", "GG", "BE", "NG", "PT", "UM", "HM", "CK",
            "MO", "AM", "NC", "JO", "SG", "TG", "LI", "LR", "PH", "DJ", "MK", "AR", "IS", "FO", "CL", "LC", "PS",
            "BN", "MA", "AL", "CG", "AX", "SH", "ET", "EC", "UG", "SB", "MP", "CF", "NA", "SY", "GU", "BY", "TJ",
            "BG", "FR", "AD", "LB", "DK", "NF", "PR", "NI", "TH", "GH", "IT", "EG", "AT", "DM", "VI", "GP", "SN",
            "NL", "RE", "BR", "VC", "HR", "MQ", "LV", "AN", "TZ", "AS", "CN", "OM", "HT", "CH", "GW", "LS", "KP",
            "BI", "BO", "CX", "TO", "ZW", "KG", "SL", "SC", "CY", "BD", "HU", "LU", "NR", "GA", "EE", "UA", "BV",
            "BJ", "DO", "VG", "KE", "SK", "GF", "VE", "NU", "TN", "BB", "CM", "HN", "BM", "ER", "AO", "CI", "SJ",
            "GB", "VA", "AW", "IN", "MC", "PA", "GN", "MU", "KM", "BT", "AG", "QA", "ZA", "VN", "MM", "TT", "LT",
            "PL", "SO", "TR", "AZ", "TF", "GM", "MW", "VU", "NP", "RO", "IM", "KN", "KW", "GQ", "PM", "CU", "JM",
            "BA", "SR", "NO", "RU", "EH", "UZ", "MD", "JE", "MV", "SI", "PE", "KR", "AU", "MN", "CV", "BS", "CO",
            "TD", "MX", "YE", "SA", "FI", "WS", "SV", "GI", "MY", "DE", "MH", "BF", "ME", "GS", "FM", "UY", "PG",
            "RS", "BZ", "MG", "IQ", "MT", "IL", "KH", "TL", "CD", "MZ", "AI", "TW", "SZ", "CZ", "PF", "IO", "FK",
            "KY", "TM", "TC", "CR", "AE", "PW", "KI", "CA", "AQ", "WF", "CC", "RW", "ST", "GL", "TV", "KZ", "YT",
            "GR", "MS", "AF", "PY", "FJ", "PK"
        };

        public ISO3166Alpha2Type()
        {
            Results = new List<Result>();
        }

        public ISO3166Alpha2Type(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();

            Results.Add(new Result(eLevel.L1, "Is the Value an ISO 3166-1 Alpha-2 Country Code?",
                Alpha2Codes.Contains(RootNode.Value) ? eResult.Ok : eResult.Error, $"Value: \"{RootNode.Value}\""));
        }
    }
}
