/*
 * Holds the FingerImageData value element. Representation decodes its Value as Base64 into image
 * bytes and attaches the decoded image's own test results to this element's Results. The node
 * constructor stores the node after chaining for an empty list.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class FingerImageData : ValueElement
    {
        #region Constructors

        public FingerImageData()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public FingerImageData(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("FingerImageData", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
