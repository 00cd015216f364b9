/*
 * Pedigree-level Response that hands the node and prefix straight to the shared response
 * constructor, so all setup and checks come from that base. Its Info gives the name under which
 * Pedigree creates it.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using
  DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems
{
  public sealed class Response : Common.ResponseType.Response
  {
    public Response(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix) { }

    public static Xml_Information Info = new Xml_Information("Response", Xml_Namespace.DNADataRecord_ed3);
  }
}
