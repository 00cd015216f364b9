namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
{
    /// <summary>
    /// ISO 3166-1:1997
    ///
    /// Title:  Codes for the representation of names of countries and their subdivisions -- Part 1: Country codes
    /// Document Name:  ISO 3166-1
    /// Description:  Codes for the representation of names of countries and their subdivisions -- Part 1: Country codes
    /// Link:  http://www.iso.org/iso/catalogue_detail.htm?csnumber=39719
    /// </summary>
    public class ISO_3166_1_Info : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces.IStandardInfo
    {
        #region IStandardInfo Members

        /// <summary>
        /// ISO 3166-1: Country codes
        /// </summary>
        public string StandardTitle
        {
            // The title gives the part and subject only; the edition year from the summary is not
            // in any returned string.
            get
            {
                return (@"ISO 3166-1: Country codes");
            }
        }

        /// <summary>
        /// ISO 3166-1
        /// </summary>
        public string StandardDocumentName
        {
            get
            {
                // Returns the bare document number without an edition year.
                return (@"ISO 3166-1");
            }
        }

        /// <summary>
        /// Codes for the representation of names of countries and their subdivisions -- Part 1: Country codes
        /// </summary>
        public string Description
        {
            get
            {
                // Uses an em dash where the summary comment shows a double hyphen, so the returned
                // text differs from it.
                return (@"Codes for the representation of names of countries and their subdivisions — Part 1: Country codes");
            }
        }
        #endregion
    } // class ISO_3166_1_Info : IStandardInfo
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
