namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1a-1997 or NISTIR 6011
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & SMT Information
    /// VersionMajor = "02" and VersionMinor = "01"
    /// </summary>
    public class AnsiPelsalioStandardInfo1997 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/PELSALIO-MELMELIN 1a-1997");
            }
        } // StandardTitle
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"NISTIR 6011");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & SMT Information");
            }
        } // Description


        /// <summary>
        /// Shares major "02" with the 1993 edition; only the minor "01" tells the two apart in the
        /// version lookup.
        /// </summary>
        public string VersionMajor
        {
            get { return ("02"); }
        }

        public string VersionMinor
        {
            get { return ("01"); }
        }
        /// <summary>
        /// Traditional only, so the code "0201" resolves to this edition just for transactions in
        /// the traditional format.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // A fresh array per read keeps the lookup results independent of any caller changing
            // it.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                });
            }
        }
    } // AnsiPelsalioStandardInfo1997
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
