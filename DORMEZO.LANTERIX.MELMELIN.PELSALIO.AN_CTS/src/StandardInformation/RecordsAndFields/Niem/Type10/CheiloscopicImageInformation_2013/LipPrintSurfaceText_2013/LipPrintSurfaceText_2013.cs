/*
 * Represents the LipPrintSurfaceText element of the Biom namespace as a ValueElement. Instances
 * built from XML allow zero or one occurrence and draw their value rules from
 * Info_10_049_LPST_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintSurfaceText_2013
{
    [XmlInclude(typeof(Info_10_049_LPST_2013))]
    public class LipPrintSurfaceText_2013 : ValueElement
    {
        /// <summary>
        /// Name and namespace that identify this element, shared by all instances.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LipPrintSurfaceText", Xml_Namespace.Biom);

        /// <summary>
        /// For XmlSerializer; leaves the limits unset.
        /// </summary>
        public LipPrintSurfaceText_2013() { }

        /// <summary>
        /// Forwards the node and record type to the base, then sets the limits.
        /// </summary>
        public LipPrintSurfaceText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Returns a newly built Info_10_049_LPST_2013 each time.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPST_2013(); } }

        public override void Test()
        {
            // No extra check.
            base.Test();
        }
    }
}
