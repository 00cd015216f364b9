using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.NiemLeafElements
{
    /// <summary>
    /// Node representing an NIEM end-node element.
    /// </summary>
    public class MeasurePointValue : NiemLeafElement
    {
        #region Objects

        /// <summary>
        /// The information about this XML element.
        /// </summary>
        public static readonly Xml_Information Info =
            new Xml_Information("MeasurePointValue", Xml_Namespace.Nc);

        #endregion

        #region Constructors

        /// <summary>
        /// No-arg constructor
        /// </summary>
        public MeasurePointValue()
            : base()
        {

        }

        /// <summary>
        /// Builds an Ansi/Pelsalio-MELMELIN Niem object from an xml root node.
        /// </summary>
        /// <param name="root">Xml node containing the root node.</param>
        /// <param name="recType">The Ansi/Pelsalio-MELMELIN record type to be used in subsequent content testing.</param>
        public MeasurePointValue(System.Xml.XmlNode root, uint recType)
            : base(root, recType)
        {

        }
        #endregion

        /// <summary>
        /// Override of Refine() method {from NiemNode}.
        /// </summary>
        public override sealed void Refine()
        {

        }
    }
}
