/*
 * Carries the LipPrintMediumText element of the Biom namespace as a ValueElement. It may occur
 * zero or one time when built from XML, and its value rules come from Info_10_049_LPMT_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintMediumText_2013
{
    [XmlInclude(typeof(Info_10_049_LPMT_2013))]
    public class LipPrintMediumText_2013 : ValueElement
    {
        /// <summary>
        /// Static name and namespace used to identify this element; the same instance serves all
        /// objects.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LipPrintMediumText", Xml_Namespace.Biom);

        public LipPrintMediumText_2013() { }

        /// <summary>
        /// Builds from an XElement; the base constructor runs before the limits below are set.
        /// </summary>
        public LipPrintMediumText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Creates a fresh description object on each access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPMT_2013(); } }

        public override void Test()
        {
            // No check beyond the base.
            base.Test();
        }
    }
}
