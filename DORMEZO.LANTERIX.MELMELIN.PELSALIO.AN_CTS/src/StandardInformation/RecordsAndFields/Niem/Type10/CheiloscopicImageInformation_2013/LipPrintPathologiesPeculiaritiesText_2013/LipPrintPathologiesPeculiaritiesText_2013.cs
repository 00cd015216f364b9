/*
 * Maps the LipPrintPathologiesPeculiaritiesText element of the Biom namespace onto a ValueElement.
 * Instances read from XML allow zero or one occurrence and take their value rules from
 * Info_10_049_LPPT_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintPathologiesPeculiaritiesText_2013
{
    /// <summary>
    /// Declares Info_10_049_LPPT_2013 to XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPPT_2013))]
    public class LipPrintPathologiesPeculiaritiesText_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintPathologiesPeculiaritiesText", Xml_Namespace.Biom);

        /// <summary>
        /// Public no-argument constructor for XmlSerializer; it sets no limits.
        /// </summary>
        public LipPrintPathologiesPeculiaritiesText_2013() { }

        public LipPrintPathologiesPeculiaritiesText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            // At most one occurrence, unlike LipPrintPathologiesPeculiaritiesCode_2013, which
            // allows up to 13.
            CardinalityMax = 1;
        }

        /// <summary>
        /// Constructs a new description on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPPT_2013(); } }

        public override void Test()
        {
            // Inherited checks only.
            base.Test();
        }
    }
}
