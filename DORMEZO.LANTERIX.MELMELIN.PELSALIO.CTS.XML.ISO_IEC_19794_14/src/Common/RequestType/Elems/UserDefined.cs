using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.UserDefinedType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Elems
{
    /// <summary>
    /// Definition: A data element that does not exist within the standard that may be defined 
    /// for local use. 
    /// General Properties: Data element type: text
    /// </summary>
    public class UserDefined : UserDefinedType.UserDefinedType
    {
        /// <summary>
        /// All validation is inherited from UserDefinedType. This subclass gives Request its own
        /// name and type to match.
        /// </summary>
        public UserDefined(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info = new Xml_Information("UserDefined", Xml_Namespace.DNADataRecord);
    }
}
