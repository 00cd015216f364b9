/*
 * Returns fixed title and document-name strings for the 2013 update through IStandardInfo; unlike
 * the 2011 class, neither getter is virtual.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation
{
   public class AnsiPelsalioStandardInfo2013:IStandardInfo
   {
      public string StandardTitle { get { return "ANSI/PELSALIO-MELMELIN 1-2011 Update:2013"; } }
      public string StandardDocumentName { get { return "PELSALIO Special Publication 500-290 Rev1 (2013)"; } }
   }
}
