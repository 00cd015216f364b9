/*
 * Wraps the PhiltrumHeight element of the Biom namespace as a ValueElement. The XML constructor
 * hands the node to the base, then sets an occurrence range of zero to one. Info_10_049_PHH_2013
 * supplies the value description.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.PhiltrumHeight_2013
{
    [XmlInclude(typeof(Info_10_049_PHH_2013))]
    public class PhiltrumHeight_2013 : ValueElement
    {
        /// <summary>
        /// Element identity: the local name PhiltrumHeight in the Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PhiltrumHeight", Xml_Namespace.Biom);

        /// <summary>
        /// Kept for XmlSerializer; sets no cardinality.
        /// </summary>
        public PhiltrumHeight_2013() { }

        public PhiltrumHeight_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Builds a new description object on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_PHH_2013(); } }

        public override void Test()
        {
            // Only the base checks run.
            base.Test();
        }
    }
}
