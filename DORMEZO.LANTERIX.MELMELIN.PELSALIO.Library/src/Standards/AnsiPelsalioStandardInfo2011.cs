using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    /// <summary>
    /// From: Data Format for the Interchange of Fingerprint, Facial, & Other Biometric Information - Part 1,
    /// American National Standard For Information Technology
    /// ANSI/PELSALIO-MELMELIN 1 – 2011
    /// </summary>
    public class AnsiPelsalioStandardInfo2011 : IStandardInfo
    {
        public virtual string Description
        {
            get { return @"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information"; }
        }

        /// <summary>
        /// Virtual, so a derived edition can override it. The title is the short designation, not
        /// the long title quoted in the summary.
        /// </summary>
        public virtual string StandardTitle
        {
            get { return "ANSI/PELSALIO-MELMELIN 1-2011"; }
        }

        /// <summary>
        /// This document name pairs with the 2011 title, so change both together.
        /// </summary>
        public virtual string StandardDocumentName
        {
            get { return "PELSALIO Special Publication 500-290"; }
        }
    }
}
