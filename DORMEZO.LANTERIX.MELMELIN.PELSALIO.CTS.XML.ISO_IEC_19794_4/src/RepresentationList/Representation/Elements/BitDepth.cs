/*
 * Wraps a BitDepth value element of the FingerImageRecord namespace. The node constructor chains
 * to the parameterless one for a fresh empty Results list and then stores the node without parsing
 * it, while Info hides the base descriptor.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class BitDepth : ValueElement
    {
        #region Constructors

        public BitDepth()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public BitDepth(XElement root): this()
        {
            RootNode = root;
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("BitDepth", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
