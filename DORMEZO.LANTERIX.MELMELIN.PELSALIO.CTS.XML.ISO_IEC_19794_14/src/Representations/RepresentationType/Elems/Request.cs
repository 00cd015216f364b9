/*
 * Gives the representation's Request element its own name and namespace, with parsing and testing
 * left to the shared Request type it extends.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public sealed class Request : Common.RequestType.Request
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"Request",
                                                                 Xml_Namespace.DNADataRecord);
        #endregion


        #region Contructors
        /// <summary>
        /// Passes node and prefix straight to the base constructor and adds nothing.
        /// </summary>
        public Request(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
        #endregion	
    }
}
