/*
 * Wraps the RulerScaleMakeText element of the Biom namespace as a plain value element with no
 * constraints, Refine or tests of its own. Its ValueDescriptions property builds a new
 * Info_10_051_RSM_2013 on every read.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using ValueDescriptions = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.RulerScalePresenceInformation_2013.RulerScaleMakeText_2013
{
    /// <summary>
    /// Names Info_XX_046_SBSC_2013 as a type that XmlSerializer must know about when handling this
    /// class.
    /// </summary>
    [XmlInclude(typeof(Info_XX_046_SBSC_2013))]
    public class RulerScaleMakeText_2013 : ValueElement
    {
        #region Static Fields

        /// <summary>
        /// Name and Biom namespace of this element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("RulerScaleMakeText", Xml_Namespace.Biom);
        #endregion

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer; it sets nothing.
        /// </summary>
        public RulerScaleMakeText_2013()
        {
        }

        /// <summary>
        /// Hands root and record type to ValueElement unchanged and sets no field number,
        /// cardinality or child list.
        /// </summary>
        public RulerScaleMakeText_2013(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Holds Structure of Descriptions for this element
        /// </summary>
        public override ValueDescriptions.ValueDescriptions ValueDescriptions
        { get { return new Info_10_051_RSM_2013(); } }
    }
}
