namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/NBS-ICST 1-1986
    ///
    /// American National Standard for Information Systems — Fingerprint Identification — Data Format for Information Interchange. 
    /// VersionMajor = "01" and VersionMinor = "00"
    /// </summary>
    public class AnsiNbsStandardInfo1986 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/NBS-ICST 1-1986");
            }
        } // StandardTitle
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"ANSI/NBS-ICST 1-1986");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Fingerprint Identification — Data Format for Information Interchange");
            }
        } // Description

        /// <summary>
        /// Must stay "01" with minor "00" for AnsiPelsalioVersion to map the code "0100" to this
        /// edition.
        /// </summary>
        public string VersionMajor
        {
            get { return ("01"); }
        }

        public string VersionMinor
        {
            get { return ("00"); }
        }

        /// <summary>
        /// Traditional only, so a version lookup requesting the Xml format never returns this
        /// edition even for the code "0100".
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // A new array is built on each read, so changing the returned array does not affect
            // later lookups.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                });
            }
        }
    } // AnsiNbsStandardInfo1986
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
