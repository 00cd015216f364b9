/*
 * Maps the PersonFacialHairText element of the Biom namespace onto a ValueElement. It allows zero
 * or one occurrence when built from XML and takes its value rules from Info_10_049_FHDT_2013.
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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.PersonFacialHairText_2013
{
    /// <summary>
    /// Declares Info_10_049_FHDT_2013 to XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_10_049_FHDT_2013))]
    public class PersonFacialHairText_2013 : ValueElement
    {
        /// <summary>
        /// Name and Biom namespace used to identify this element in XML.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PersonFacialHairText", Xml_Namespace.Biom);

        /// <summary>
        /// For XmlSerializer; no limits are set.
        /// </summary>
        public PersonFacialHairText_2013() { }

        public PersonFacialHairText_2013(XElement root, UInt32 recType)
            : base(root, recType)
        {
            // Optional, and at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Creates a fresh Info_10_049_FHDT_2013 on each access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_FHDT_2013(); } }

        public override void Test()
        {
            // Nothing beyond the base Test.
            base.Test();
        }
    }
}
