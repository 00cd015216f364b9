/*
 * Holds the PhiltrumWidth element of the Biom namespace as a ValueElement. It is limited to zero
 * or one occurrence when read from XML, with Info_10_049_PHW_2013 as its value description.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.PhiltrumWidth_2013
{
    /// <summary>
    /// Registers Info_10_049_PHW_2013 with XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_PHW_2013))]
    public class PhiltrumWidth_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhiltrumWidth", Xml_Namespace.Biom);

        public PhiltrumWidth_2013() { }

        /// <summary>
        /// Builds from an XElement; the record type passes to the base unchanged.
        /// </summary>
        public PhiltrumWidth_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            // Same zero-to-one range as PhiltrumHeight_2013.
            CardinalityMax = 1;
        }

        /// <summary>
        /// Creates a new description on each access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_PHW_2013(); } }

        public override void Test()
        {
            // No width-specific check.
            base.Test();
        }
    }
}
