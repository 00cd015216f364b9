/*
 * Represents the LipPrintMediumCode element of the Biom namespace as a ValueElement. The XML
 * constructor forwards the node and record type to the base, then limits occurrences to zero or
 * one. Info_10_049_LPMC_2013 provides the value description.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintMediumCode_2013
{
    /// <summary>
    /// XmlInclude makes Info_10_049_LPMC_2013 known to XmlSerializer for this class.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPMC_2013))]
    public class LipPrintMediumCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintMediumCode", Xml_Namespace.Biom);

        /// <summary>
        /// Needed by XmlSerializer.
        /// </summary>
        public LipPrintMediumCode_2013() { }

        public LipPrintMediumCode_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Zero minimum, one maximum.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Builds a new Info_10_049_LPMC_2013 on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPMC_2013(); } }

        public override void Test()
        {
            // Defers entirely to the base Test.
            base.Test();
        }
    }
}
