namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2000 or PELSALIO Special Publication 500-245
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Scar Mark & Tattoo (SMT) Information
    /// VersionMajor = "03" and VersionMinor = "00"
    /// </summary>
    public class AnsiPelsalioStandardInfo2000 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/PELSALIO-MELMELIN 1-2000");
            }
        } // StandardTitle
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"PELSALIO Special Publication 500-245");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Scar Mark & Tattoo (SMT) Information");
            }
        } // Description

        /// <summary>
        /// With minor "00" this forms the code "0300"; both parts are compared as exact
        /// two-character strings.
        /// </summary>
        public string VersionMajor
        {
            get { return ("03"); }
        }

        public string VersionMinor
        {
            get { return ("00"); }
        }

        /// <summary>
        /// Only the traditional format is accepted, so a lookup with the Xml format and the code
        /// "0300" returns null.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // Returned as a new array each time, so modifying the result has no effect on later
            // matching.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                });
            }
        }
    } // AnsiPelsalioStandardInfo2000
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
