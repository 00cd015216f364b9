/*
 * Represents the UserDefined child of a request by reusing UserDefinedType, handing on both the
 * XML node and the type-specific prefix that Request's refiner supplies.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.UserDefinedType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType.Elems
{
    public class UserDefined : UserDefinedType.UserDefinedType
    {
        public UserDefined(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix) { }

        public static Xml_Information Info = new Xml_Information("UserDefined",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
