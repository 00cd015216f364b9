/*
 * Binds the shared Request type to the ed3 DNA record namespace. Info hides the base Info with
 * this element's name and namespace, and the constructor passes the node and prefix straight to
 * the base.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public sealed class Request : Common.RequestType.Request
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("Request", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public Request(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
    }
}
