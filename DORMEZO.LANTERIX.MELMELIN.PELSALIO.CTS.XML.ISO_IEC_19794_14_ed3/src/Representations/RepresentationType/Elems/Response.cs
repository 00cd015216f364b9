/*
 * Binds the shared Response type to the ed3 DNA record namespace. Info hides the base Info with
 * this element's name and namespace, and the constructor passes the node and prefix unchanged to
 * the base.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public sealed class Response : Common.ResponseType.Response
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("Response", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public Response(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
    }
}
