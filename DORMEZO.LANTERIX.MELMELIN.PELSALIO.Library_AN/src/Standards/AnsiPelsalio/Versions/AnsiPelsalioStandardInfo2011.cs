namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-MELMELIN 1-2011 or PELSALIO Special Publication 500-290
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information
    /// VersionMajor = "05" and VersionMinor = "00"
    /// </summary>
    public class AnsiPelsalioStandardInfo2011 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/PELSALIO-MELMELIN 1-2011");
            }
        } // StandardTitle
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"PELSALIO Special Publication 500-290");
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
        /// With minor "00" this is the code "0500"; the 2013 and 2015 editions share major "05".
        /// </summary>
        public string VersionMajor
        {
            get { return ("05"); }
        }

        public string VersionMinor
        {
            get { return ("00"); }
        }

        /// <summary>
        /// Lists both formats, so the code "0500" resolves to this edition for traditional and Xml
        /// transactions alike.
        /// </summary>
        public eStandardTargetFormat[] TargetFormat
        {
            get
            {
                // A new array on every read means any change a caller makes is not seen by later
                // lookups.
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                    eStandardTargetFormat.Xml,
                });
            }
        }
    } // AnsiPelsalioStandardInfo2011
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
