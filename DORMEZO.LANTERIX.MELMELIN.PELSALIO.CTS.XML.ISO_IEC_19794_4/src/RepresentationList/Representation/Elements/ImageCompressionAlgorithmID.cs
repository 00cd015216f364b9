/*
 * Reads a compression-algorithm identifier through the RegistryIDType base, named under the Common
 * namespace. The node constructor chains for an empty Results list, stores the node, and then
 * calls the base Parse, which needs RootNode already set.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.RegistryIDType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class ImageCompressionAlgorithmID : RegistryIDType
    {
        #region Constructors

        public ImageCompressionAlgorithmID()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public ImageCompressionAlgorithmID(XElement root): this()
        {
            RootNode = root;
            Parse();
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmID", Xml_Namespace.Common);

        #endregion
    }
}
