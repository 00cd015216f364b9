/*
 * Holds the Height value element of the FingerImageRecord namespace. Representation parses its
 * Value as an integer and compares it with the decoded image's height. The node constructor stores
 * the node after chaining for an empty Results list.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class Height : ValueElement
    {
        #region Constructors

        public Height()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public Height(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("Height", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
