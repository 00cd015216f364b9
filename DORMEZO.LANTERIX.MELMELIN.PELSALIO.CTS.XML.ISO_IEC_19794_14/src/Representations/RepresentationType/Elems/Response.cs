/*
 * Gives the representation's Response element its own name and namespace, with parsing and testing
 * left to the shared Response type it extends.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public sealed class Response : Common.ResponseType.Response
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"Response",
                                                                 Xml_Namespace.DNADataRecord);
        #endregion


        #region Contructors
        /// <summary>
        /// Passes node and prefix straight through; the base constructor does all setup.
        /// </summary>
        public Response(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
        #endregion
    }
}
