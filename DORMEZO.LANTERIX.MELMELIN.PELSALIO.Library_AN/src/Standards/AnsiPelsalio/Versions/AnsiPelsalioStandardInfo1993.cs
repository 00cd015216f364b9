/*
 * Describes one edition of the standard as fixed data: its title, document name and description,
 * the version code "02" with minor "00", and Traditional as its only target format.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
{
    // Types
    /// <summary>
    /// ANSI/PELSALIO-CSL 1-1993
    ///
    /// American National Standard for Information Systems — Data Format for the Interchange of Fingerprint Information
    /// VersionMajor = "02" and VersionMinor = "00"
    /// </summary>
    public class AnsiPelsalioStandardInfo1993 : IAnsiPelsalioStandardInfo
    {
        // Properties
        public virtual string StandardTitle
        {
            get
            {
                return (@"ANSI/PELSALIO-CSL 1-1993");
            }
        } // StandardTitle
        /// <summary>
        /// Returns the same text as StandardTitle.
        /// </summary>
        public virtual string StandardDocumentName
        {
            get
            {
                return (@"ANSI/PELSALIO-CSL 1-1993");
            }
        } // StandardDocumentName
        public virtual string Description
        {
            get
            {
                return (@"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint Information");
            }
        } // Description


        /// <summary>
        /// Together with minor "00" this forms the code "0200", which AnsiPelsalioVersion matches
        /// to this edition only for the Traditional format.
        /// </summary>
        public string VersionMajor
        {
            get { return ("02"); }
        }

        public string VersionMinor
        {
            get { return ("00"); }
        }
        public eStandardTargetFormat[] TargetFormat
        {
            get
            {
                // A new array is built on each read, so a caller that changes the returned array
                // does not affect later reads.
                return (new eStandardTargetFormat[]
                {
                    eStandardTargetFormat.Traditional,
                });
            }
        }
    } // AnsiPelsalioStandardInfo1993
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions
