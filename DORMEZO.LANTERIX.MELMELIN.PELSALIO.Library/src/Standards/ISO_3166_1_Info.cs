/*
 * Supplies IStandardInfo text for the ISO 3166-1 country code standard; each getter returns a
 * fixed literal and keeps no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    public class ISO_3166_1_Info : IStandardInfo
    {
        public string Description
        {
            get { return @"Codes for the representation of names of countries and their subdivisions — Part 1: Country codes"; }
        }

        public string StandardTitle
        {
            get
            {
                return "ISO 3166-1: Country codes";
            }
        }

        /// <summary>
        /// Returns only the bare standard number, without the subtitle that StandardTitle adds.
        /// </summary>
        public string StandardDocumentName
        {
            get
            {
                return "ISO 3166-1";
            }
        }
    }
}
