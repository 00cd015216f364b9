using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    /// <summary>
    /// From: ISO 639-3:2007, Codes for the representation of names of languages - Part 3: 
    /// Alpha-3 code for comprehensive coverage of languages      
    /// </summary>
    public class ISO_639_3_Info : IStandardInfo
    {
        public string Description
        {
            get { return @"Codes for the representation of names of languages — Part 3: Alpha-3 code for comprehensive coverage of languages"; }
        }

        public string StandardTitle
        {
            get
            {
                // This title has an en dash before "Part 3", unlike the hyphen in the summary, so
                // string comparisons must use that character.
                return "ISO 639-3:2007, Codes for the representation of names of languages – Part 3: Alpha-3 code for comprehensive coverage of languages";
            }
        }

        public string StandardDocumentName
        {
            get
            {
                // Short form only, without the part title.
                return "ISO 639-3:2007";
            }
        }
    }
}
