namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 or PELSALIO Special Publication 500-290 V3 (2015)
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information
    /// VersionMajor = "05" and VersionMinor = "02"
    /// </summary>
    public class AnsiPelsalioStandardInfo2015 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public string StandardTitle
        {
            get
            {
                // Title and document name are not virtual, so a subclass cannot replace them.
                return (@"ANSI/PELSALIO-MELMELIN 1-2011 Update: 2015");
            }
        } // StandardTitle
        public string StandardDocumentName
        {
            get
            {
                return (@"PELSALIO Special Publication 500-290 V3 (2015)");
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
        /// With minor "02" this is the code "0502", the last entry in the version lookup list.
        /// </summary>
        public string VersionMajor
        {
            get { return ("05"); }
        }

        public string VersionMinor
        {
            get { return ("02"); }
        }

        /// <summary>
        /// Accepts both formats, so the code "0502" resolves here for traditional and Xml
        /// transactions.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // A new array each read keeps this edition's format list unchanged by callers.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                    eStandardTargetFormat.Xml,
                });
            }
        }
    } // AnsiPelsalioStandardInfo2015
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
