/*
 * Supplies the IStandardInfo text for the forensic dental data set standard; every getter returns
 * a constant literal, so reads need no setup or order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Standards
{
    public class AnsiAda_1058_StandardInfo : IStandardInfo
    {
        public string Description
        {
            get { return @"ANSI/ADA Standard for Forensic Dental Data Set"; }
        }

        public string StandardDocumentName
        {
            get
            {
                return "ANSI/ADA Standard No. 1058 - Forensic Dental Data Set";
            }
        }

        /// <summary>
        /// Holds the same string as StandardDocumentName here.
        /// </summary>
        public string StandardTitle
        {
            get
            {
                return "ANSI/ADA Standard No. 1058 - Forensic Dental Data Set";
            }
        }
    }
}
