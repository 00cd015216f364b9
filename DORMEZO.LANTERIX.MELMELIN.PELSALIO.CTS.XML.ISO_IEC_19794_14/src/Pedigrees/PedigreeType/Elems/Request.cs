/*
 * Represents the Request child of a pedigree and reuses the common Request type. Its constructors
 * run that type's parameterless constructor, then set RootNode and the prefix here instead of
 * passing them to it.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems
{
    public sealed class Request : Common.RequestType.Request
    {
        private readonly string _typeSpecificPrefix;

        public Request() => Results = new();
        
        public Request(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public static Xml_Information Info = new("Request", Xml_Namespace.DNADataRecord);
    }
}
