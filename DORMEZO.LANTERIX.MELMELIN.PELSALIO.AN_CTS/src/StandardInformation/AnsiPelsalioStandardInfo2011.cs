/*
 * Returns fixed title and document-name strings through IStandardInfo; both getters are virtual,
 * so subclasses can replace either string.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation
{
   public class AnsiPelsalioStandardInfo2011:IStandardInfo
   {
      public virtual string StandardTitle { get { return "ANSI/PELSALIO-MELMELIN 1-2011"; } }
      public virtual string StandardDocumentName { get { return "PELSALIO Special Publication 500-290"; } }
   }
}
