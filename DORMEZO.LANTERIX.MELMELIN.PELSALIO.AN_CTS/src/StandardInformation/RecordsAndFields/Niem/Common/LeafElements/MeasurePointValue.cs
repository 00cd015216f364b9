using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Class for MeasurePointValue XElement
    /// </summary>
    public class MeasurePointValue : LeafElement
    {
        // Empty Constructor
        public MeasurePointValue()
        {
        }

        // XML Constructor
        public MeasurePointValue(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Method to Refine an XML Node into an XElement
        /// </summary>
        public sealed override void Refine()
        {
            // Nothing to Refine
        }

        /// <summary>
        /// Parents route a node here by this Nc name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("MeasurePointValue", Xml_Namespace.Nc);
    }
}
