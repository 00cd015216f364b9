/*
 * Models the LipPrintDescriptiveText element of the Biom namespace as a ValueElement. An XML node
 * becomes an instance with an occurrence range of zero to one, and its value rules come from
 * Info_10_049_LPAT_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintDescriptiveText_2013
{
    /// <summary>
    /// Lets XmlSerializer handle Info_10_049_LPAT_2013.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPAT_2013))]
    public class LipPrintDescriptiveText_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintDescriptiveText", Xml_Namespace.Biom);

        public LipPrintDescriptiveText_2013() { }

        /// <summary>
        /// The base constructor receives the node first; the cardinality assignments below follow
        /// it.
        /// </summary>
        public LipPrintDescriptiveText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Each access constructs a new Info_10_049_LPAT_2013 rather than caching one.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPAT_2013(); } }

        public override void Test()
        {
            // Only the inherited checks run.
            base.Test();
        }
    }
}
