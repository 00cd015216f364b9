using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.IdType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems
{
    /// <summary>
    /// Definition: A system-generated identifier for the DNA pedigree record, to which this 
    /// requested information pertains.
    /// </summary>
    public sealed class RespondingToPedigreeId : IdType.IdType
    {
        /// <summary>
        /// All checking comes from IdType. This class only supplies a distinct type and the element
        /// name that Response looks up.
        /// </summary>
        public RespondingToPedigreeId(XElement root, string typeSpecificPrefix) : 
            base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info = new Xml_Information("RespondingToPedigreeId", 
            Xml_Namespace.DNADataRecord);
    }
}
