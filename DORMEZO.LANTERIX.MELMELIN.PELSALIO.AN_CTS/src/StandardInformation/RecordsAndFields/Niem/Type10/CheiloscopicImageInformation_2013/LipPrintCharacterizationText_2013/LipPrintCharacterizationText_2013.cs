/*
 * Describes the LipPrintCharacterizationText element of the Biom namespace as a ValueElement.
 * Building from XML passes the node and record type to the base and fixes the occurrence range at
 * zero to one. Info_10_049_LPCT_2013 supplies the value description.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipPrintCharacterizationText_2013
{
    /// <summary>
    /// Registers Info_10_049_LPCT_2013 with XmlSerializer so that type can be serialized through
    /// this class.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LPCT_2013))]
    public class LipPrintCharacterizationText_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipPrintCharacterizationText", Xml_Namespace.Biom);

        public LipPrintCharacterizationText_2013() { }

        /// <summary>
        /// Parses from an XElement; recType is forwarded unchanged to the base.
        /// </summary>
        public LipPrintCharacterizationText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Returns a fresh Info_10_049_LPCT_2013 on every access rather than caching one.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LPCT_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }
}
