/*
 * Holds the ImageCompressionAlgorithmName value element. Representation maps its Value to an image
 * format and compares that with the format detected from the image bytes. The node constructor
 * stores the node without parsing, after chaining for an empty Results list.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class ImageCompressionAlgorithmName : ValueElement
    {
        #region Constructors

        public ImageCompressionAlgorithmName()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public ImageCompressionAlgorithmName(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmName", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
