/*
 * Holds the LipPrintComparisonDescriptiveText element of the Biom namespace as a ValueElement. It
 * is limited to zero or one occurrence when built from XML and takes its value description from
 * Info_10_049_LPCD_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintComparisonDescriptiveText_2013
{
    [XmlInclude(typeof(Info_10_049_LPCD_2013))]
    public class LipPrintComparisonDescriptiveText_2013 : ValueElement
    {
        /// <summary>
        /// Shared, read-only name and namespace for this element; one instance serves every object
        /// of the class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LipPrintComparisonDescriptiveText", Xml_Namespace.Biom);

        /// <summary>
        /// Used by XmlSerializer; no cardinality is set on this path.
        /// </summary>
        public LipPrintComparisonDescriptiveText_2013() { }

        public LipPrintComparisonDescriptiveText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // A minimum of 0 lets the element be missing, and a maximum of 1 permits a single
            // occurrence.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Each read constructs a new Info_10_049_LPCD_2013.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPCD_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }
}
