/*
 * Represents the LipPositionTensionDescriptiveText element of the Biom namespace as a
 * ValueElement. Instances built from XML allow between zero and one occurrence and take their
 * value rules from Info_10_049_LPDT_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPositionTensionDescriptiveText_2013
{
    [XmlInclude(typeof(Info_10_049_LPDT_2013))]
    public class LipPositionTensionDescriptiveText_2013 : ValueElement
    {
        /// <summary>
        /// Element name and namespace that identify this field in the XML.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LipPositionTensionDescriptiveText", Xml_Namespace.Biom);

        public LipPositionTensionDescriptiveText_2013() { }

        public LipPositionTensionDescriptiveText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // These limits are assigned after the base constructor has run with the node: minimum
            // 0, maximum 1.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Returns a newly built Info_10_049_LPDT_2013 each time it is read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPDT_2013(); } }

        public override void Test()
        {
            // Adds no check beyond the base Test.
            base.Test();
        }
    }
}
