/*
 * Represents the Response child of a pedigree. The node and prefix go straight to the common
 * Response type, which does the work, and the hidden Info names this element Response.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems
{
    public sealed class Response : Common.ResponseType.Response
    {
        public Response(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static new Xml_Information Info = new("Response", Xml_Namespace.DNADataRecord);
    }
}
