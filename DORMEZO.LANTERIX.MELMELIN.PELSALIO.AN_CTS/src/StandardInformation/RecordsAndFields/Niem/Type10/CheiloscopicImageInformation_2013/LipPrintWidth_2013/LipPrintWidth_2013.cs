/*
 * Wraps the LipPrintWidth element of the Biom namespace as a ValueElement. It allows zero or one
 * occurrence when built from XML and uses Info_10_049_LPW_2013 as its value description.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintWidth_2013
{
    /// <summary>
    /// Makes Info_10_049_LPW_2013 known to XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPW_2013))]
    public class LipPrintWidth_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintWidth", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer entry point; sets nothing.
        /// </summary>
        public LipPrintWidth_2013() { }

        /// <summary>
        /// The base constructor runs first with the node and record type.
        /// </summary>
        public LipPrintWidth_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Same zero-to-one range as LipPrintHeight_2013.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Allocates a new description per read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPW_2013(); } }

        public override void Test()
        {
            // Base checks only.
            base.Test();
        }
    }
}
