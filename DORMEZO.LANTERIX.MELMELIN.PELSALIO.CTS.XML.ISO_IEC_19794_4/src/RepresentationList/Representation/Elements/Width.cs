/*
 * Holds the Width value element of the FingerImageRecord namespace. Representation parses its
 * Value as an integer and compares it with the decoded image's width. The node constructor stores
 * the node after chaining for an empty Results list.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class Width : ValueElement
    {
        #region Constructors

        public Width()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public Width(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("Width", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
