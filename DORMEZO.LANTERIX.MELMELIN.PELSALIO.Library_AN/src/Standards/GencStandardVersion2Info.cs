namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
{
    /// <summary>
    /// GENC 2.0:  Geopolitical Entities, Names, and Codes (GENC) Standard, Edition 2.0
    ///
    /// Title:  Geopolitical Entities, Names, and Codes (GENC) Standard, Edition 2.0
    /// Document Name:  NGA.STND.0033_2.0
    /// Link:  http://www.geonames.nga.mil/gns/html/genc_standard.html
    /// </summary>
    public class GencStandardVersion2Info : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces.IStandardInfo
    {
        #region IStandardInfo Members

        /// <summary>
        /// GENC 2.0:  Geopolitical Entities, Names, and Codes (GENC) Standard, Edition 2.0
        /// </summary>
        public string StandardTitle
        {
            // The title is shortened; the full name, including "Geopolitical Entities, Names, and
            // Codes", is in Description.
            get
            {
                return (@"GENC Standard, Edition 2.0");
            }
        }

        /// <summary>
        /// NGA.STND.0033_2.0
        /// </summary>
        public string StandardDocumentName
        {
            // Document identifier, kept separate from the title and description shown to users.
            get
            {
                return (@"NGA.STND.0033_2.0");
            }
        }

        /// <summary>
        /// Geopolitical Entities, Names, and Codes (GENC) Standard, Edition 2.0
        /// </summary>
        public string Description
        {
            get
            {
                // Has no version code or target format, so it cannot be matched by
                // AnsiPelsalioVersion; it only describes a referenced standard.
                return (@"Geopolitical Entities, Names, and Codes (GENC) Standard, Edition 2.0");
            }
        }
        #endregion
    } // class GencStandardVersion2Info
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
