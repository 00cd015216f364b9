namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 2-2008 or PELSALIO Special Publication 500-275
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information — Part 2: XML Version
    /// VersionMajor = "04" and VersionMinor = "00"
    /// </summary>
    public class AnsiPelsalioStandardInfo2008 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/PELSALIO-MELMELIN 2-2008");
            }
        } // StandardTitle
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"PELSALIO Special Publication 500-275");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information — Part 2: XML Version");
            }
        } // Description


        /// <summary>
        /// Same code "0400" as the 2007 edition; a lookup can only tell them apart by target
        /// format.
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
        /// Xml only; an AnsiPelsalioVersion lookup of "0400" returns this edition for the Xml
        /// format and the 2007 edition for the traditional one.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            // Each read builds a new array, so callers cannot change which formats this edition
            // reports.
            get
            {
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Xml,
                });
            }
        }
    } // AnsiPelsalioStandardInfo2008
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
