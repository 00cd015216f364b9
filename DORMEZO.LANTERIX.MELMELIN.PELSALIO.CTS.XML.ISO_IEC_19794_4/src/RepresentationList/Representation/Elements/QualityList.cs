/*
 * Reads a quality list through the QualityListType base. The node constructor chains for an empty
 * Results list, stores the node as RootNode, and then calls the base Parse, which needs that node
 * already set. Info names it in the FingerImageRecord namespace.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.QualityListType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class QualityList : QualityListType
    {
        #region Constructors

        public QualityList()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public QualityList(XElement root): this()
        {
            RootNode = root;
            Parse();
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("QualityList", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
