namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
{
    /// <summary>
    /// ISO 639-3:2007
    ///
    /// Title:  ISO 639-3:2007, Codes for the representation of names of languages -- Part 3: Alpha-3 code for comprehensive coverage of languages
    /// Document Name:  ISO 639-3:2007
    /// Description:  Codes for the representation of names of languages -- Part 3: Alpha-3 code for comprehensive coverage of languages
    /// Link:  http://www.iso.org/iso/catalogue_detail.htm?csnumber=39534
    /// </summary>
    public class ISO_639_3_Info : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces.IStandardInfo
    {
        #region IStandardInfo Members

        /// <summary>
        /// ISO 639-3:2007, Codes for the representation of names of languages -- Part 3: Alpha-3 code for comprehensive coverage of languages
        /// </summary>
        public string StandardTitle
        {
            get
            {
                // The title repeats the edition year and full subject, so it is longer than
                // Description.
                return (@"ISO 639-3:2007, Codes for the representation of names of languages — Part 3: Alpha-3 code for comprehensive coverage of languages");
            }
        }

        /// <summary>
        /// Codes for the representation of names of languages -- Part 3: Alpha-3 code for comprehensive coverage of languages
        /// </summary>
        public string Description
        {
            get
            {
                // The em dash here differs from the double hyphen in the summary comment above.
                return (@"Codes for the representation of names of languages — Part 3: Alpha-3 code for comprehensive coverage of languages");
            }
        }

        /// <summary>
        /// ISO 639-3:2007
        /// </summary>
        public string StandardDocumentName
        {
            get
            {
                // Unlike the ISO 3166-1 class, the document name includes the edition year.
                return (@"ISO 639-3:2007");
            }
        }

        #endregion
    } // class ISO_639_3_Info
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
