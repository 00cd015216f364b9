namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2013 or PELSALIO Special Publication 500-290 Rev1 (2013)
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information
    /// VersionMajor = "05" and VersionMinor = "01"
    /// </summary>
    public class AnsiPelsalioStandardInfo2013 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public string StandardTitle
        {
            get
            {
                // Title and document name are not virtual here, unlike the earlier editions, so
                // subclasses cannot override them.
                return (@"ANSI/PELSALIO-MELMELIN 1-2011 Update: 2013");
            }
        } // StandardTitle
        public string StandardDocumentName
        {
            get
            {
                return (@"PELSALIO Special Publication 500-290 Rev1 (2013)");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information");
            }
        } // Description


        /// <summary>
        /// Major "05" with minor "01" gives the code "0501"; only the minor tells it apart from the
        /// 2011 and 2015 editions.
        /// </summary>
        public string VersionMajor
        {
            get { return ("05"); }
        }

        public string VersionMinor
        {
            get { return ("01"); }
        }
        /// <summary>
        /// Both formats are accepted, so the code "0501" matches this edition whichever format the
        /// transaction uses.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // Built fresh per read, so a caller changing the array does not affect matching.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                    eStandardTargetFormat.Xml,
                });
            }
        }
    } // AnsiPelsalioStandardInfo2013
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
