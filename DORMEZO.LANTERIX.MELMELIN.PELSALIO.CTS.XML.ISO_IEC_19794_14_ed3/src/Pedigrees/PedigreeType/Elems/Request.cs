/*
 * Gives the pedigree its own Request type. Everything but the constructors and the name record
 * comes from the shared request class, whose tests are not overridden here.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using
  DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems
{
  public sealed class Request : Common.RequestType.Request
  {
    public Request()
    {
      Results = new List<Result>();
    }

    /// <summary>
    /// Chains to this() so Results is set, then stores the node and prefix; nothing is parsed in
    /// this constructor.
    /// </summary>
    public Request(XElement root, string typeSpecificPrefix) : this()
    {
      RootNode = root;
      Namespace = typeSpecificPrefix;
    }

    public static Xml_Information Info = new Xml_Information("Request", Xml_Namespace.DNADataRecord_ed3);
  }
}
