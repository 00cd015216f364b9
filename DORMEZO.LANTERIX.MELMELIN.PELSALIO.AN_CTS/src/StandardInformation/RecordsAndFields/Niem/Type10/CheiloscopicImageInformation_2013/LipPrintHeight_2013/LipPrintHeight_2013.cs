/*
 * Wraps the LipPrintHeight element of the Biom namespace as a ValueElement. When read from XML, it
 * allows zero or one occurrence and uses Info_10_049_LPH_2013 for its value description.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintHeight_2013
{
    [XmlInclude(typeof(Info_10_049_LPH_2013))]
    public class LipPrintHeight_2013 : ValueElement
    {
        /// <summary>
        /// Identifies the element by its local name, LipPrintHeight, in the Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("LipPrintHeight", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless form for XmlSerializer; nothing is initialized here.
        /// </summary>
        public LipPrintHeight_2013() { }

        public LipPrintHeight_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Range of 0 to 1, applied after the base constructor has taken the node.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Builds a new description on each call.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPH_2013(); } }

        public override void Test()
        {
            // No height-specific check is added.
            base.Test();
        }
    }
}
