/*
 * Gives the DnaProfileIdBlock element of a representation its own element name and namespace,
 * while taking all parsing and testing from the shared DnaProfileIdBlockType base.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public sealed class DnaProfileIdBlock : Common.DnaProfileIdBlockType.DnaProfileIdBlockType
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"DnaProfileIdBlock",
                                                                   Xml_Namespace.DNADataRecord);
        #endregion


        #region Contructors
        /// <summary>
        /// Root node and prefix go straight to the base constructor; nothing else is added here.
        /// </summary>
        public DnaProfileIdBlock(XElement root, string typeSpecificPrefix):base(root, typeSpecificPrefix)
        {
        }
        #endregion
    }
}
