/*
 * Wraps one LipContactLineDescriptorCode element from the Biom namespace as a ValueElement. The
 * XML constructor hands the node and record type to the base, then records an occurrence range of
 * zero to one. The value rules come from Info_10_049_LCLD_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.LipContactLineDescriptorCode_2013
{
    /// <summary>
    /// XmlInclude lets XmlSerializer recognize Info_10_049_LCLD_2013 when it meets that type while
    /// serializing this class.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_LCLD_2013))]
    public class LipContactLineDescriptorCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("LipContactLineDescriptorCode", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it leaves the cardinality
        /// fields unset.
        /// </summary>
        public LipContactLineDescriptorCode_2013() { }

        public LipContactLineDescriptorCode_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // A minimum of zero means the element may be absent; a maximum of one means, by these
            // limits, it appears at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// A new description object is created on each read, so callers never share an instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LCLD_2013(); } }

        public override void Test()
        {
            base.Test();
        }
    }
}
