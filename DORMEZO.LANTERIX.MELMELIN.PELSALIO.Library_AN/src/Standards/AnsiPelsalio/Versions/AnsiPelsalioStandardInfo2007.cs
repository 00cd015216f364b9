namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2007 or PELSALIO Special Publication 500-271
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information — Part 1
    /// VersionMajor = "04" and VersionMinor = "00"
    /// </summary>
    public class AnsiPelsalioStandardInfo2007 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/PELSALIO-MELMELIN 1-2007");
            }
        } // StandardTitle
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"PELSALIO Special Publication 500-271");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information — Part 1");
            }
        } // Description


        /// <summary>
        /// Shares the code "0400" with the 2008 class; the two differ only in target format.
        /// </summary>
        public string VersionMajor
        {
            get { return ("04"); }
        }

        public string VersionMinor
        {
            get { return ("00"); }
        }

        /// <summary>
        /// Traditional only, which is what separates this edition from the 2008 one that has the
        /// same version code.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // A new array per read keeps the format list the version lookup sees fixed.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                });
            }
        }
    } // AnsiPelsalioStandardInfo2007
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
