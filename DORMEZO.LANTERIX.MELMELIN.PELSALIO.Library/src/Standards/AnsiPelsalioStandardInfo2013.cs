using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    /// <summary>
    /// From: Data Format for the Interchange of Fingerprint, Facial, & Other Biometric Information - Part 1,
    /// American National Standard For Information Technology
    /// ANSI/PELSALIO-MELMELIN 1 – 2011 Update: 2013
    /// </summary>
    public class AnsiPelsalioStandardInfo2013 : IStandardInfo
    {
        public virtual string Description
        {
            get { return @"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information"; }
        }

        /// <summary>
        /// Not virtual and not derived from the 2011 class, so the 2013 update is a separate type
        /// rather than an override of 2011.
        /// </summary>
        public string StandardTitle
        {
            get
            {
                return "ANSI/PELSALIO-MELMELIN 1-2011 Update: 2013";
            }
        }

        /// <summary>
        /// The revision marker keeps this name distinct from the 2011 entry's document name.
        /// </summary>
        public string StandardDocumentName
        {
            get
            {
                return "PELSALIO Special Publication 500-290 Rev1 (2013)";
            }
        }
    }
}
