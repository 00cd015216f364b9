/*
 * Supplies fixed strings that identify one standard through IStandardInfo: a document name, a
 * short title and a description. Each property returns the same literal on every call and holds no
 * state.
 */
using Interfaces = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards
{
    public class AnsiAda_1058_StandardInfo : Interfaces.IStandardInfo
    {
        #region IStandardInfo Members

        public string StandardDocumentName
        {
            get { return @"ANSI/ADA Standard No. 1058 - Forensic Dental Data Set"; }
        }

        public string StandardTitle
        {
            get { return "ADA1058-2010D"; }
        }

        public string Description
        {
            get { return "ANSI/ADA Standard for Forensic Dental Data Set"; }
        }

        #endregion IStandardInfo Members
    }
}
