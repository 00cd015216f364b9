/*
 * Supplies IStandardInfo text for GENC Edition 2.0; each getter returns a fixed literal, with no
 * state shared between them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    public class GencStandardVersion2Info : IStandardInfo
    {
        public string Description
        {
            get { return @"Geopolitical Entities, Names, and Codes (GENC) Standard, Edition 2.0"; }
        }

        public string StandardTitle
        {
            get
            {
                return "GENC Standard, Edition 2.0";
            }
        }

        /// <summary>
        /// Gives the publication identifier, which differs from the title returned by
        /// StandardTitle.
        /// </summary>
        public string StandardDocumentName
        {
            get
            {
                return "NGA.STND.0033_2.0";
            }
        }
    }
}
