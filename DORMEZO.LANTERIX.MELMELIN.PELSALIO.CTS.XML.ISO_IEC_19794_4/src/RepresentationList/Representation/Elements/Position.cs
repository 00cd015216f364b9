/*
 * Holds the Position value element of the FingerImageRecord namespace. The node constructor chains
 * to the parameterless one for an empty Results list and then keeps the node without parsing it.
 * Info is what Representation matches child names against.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class Position : ValueElement
    {
        #region Constructors

        public Position()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public Position(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("Position", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
