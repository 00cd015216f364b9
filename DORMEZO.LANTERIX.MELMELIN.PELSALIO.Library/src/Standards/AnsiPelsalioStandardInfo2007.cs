/*
 * Supplies IStandardInfo text for the 2007 interchange standard, each getter returning a constant
 * literal.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    /// <summary>
    /// All three members are virtual, so a subclass can replace any of the strings while inheriting
    /// the rest.
    /// </summary>
    public class AnsiPelsalioStandardInfo2007 : IStandardInfo
    {
        public virtual string Description
        {
            get { return @"American National Standard for Information Systems — Data Format for the Interchange of Fingerprint, Facial & Other Biometric Information — Part 1"; }
        }

        public virtual string StandardTitle
        {
            get { return "ANSI/PELSALIO-MELMELIN 1-2007"; }
        }

        public virtual string StandardDocumentName
        {
            get { return "PELSALIO Special Publication 500-271"; }
        }
    }
}
