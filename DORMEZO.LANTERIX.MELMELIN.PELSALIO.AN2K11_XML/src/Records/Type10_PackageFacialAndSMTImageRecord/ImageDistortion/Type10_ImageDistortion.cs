/*
 * Represents the image distortion field (field 18, DIST) and turns its XML children into typed
 * elements. The constructor sets the metadata and the three mandatory child names, then calls
 * Parse. Parse compares each child node's name with the Info names of the category, measurement
 * and severity codes and adds the matching type to Elements. Any other node except a comment
 * becomes an UndefinedElement, so unexpected content is kept instead of dropped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionMeasurementCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionSeverityCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion
{
    /// <summary>
    /// Tells XmlSerializer which concrete types may appear in Elements, because it cannot discover
    /// derived types on its own.
    /// </summary>
    [XmlInclude(typeof (Type10_ImageDistortionMeasurementCode))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof(Type10_ImageDistortionSeverityCode))]
    [XmlInclude(typeof(Type10_ImageDistortionCategoryCode))]
    public class Type10_ImageDistortion : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageDistortion", Xml_Namespace.Biom);

        public Type10_ImageDistortion()
        {
        }

        public Type10_ImageDistortion(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 18;
            Mnemonic = "DIST";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
            {
                Type10_ImageDistortionCategoryCode.Info,
                Type10_ImageDistortionMeasurementCode.Info,
                Type10_ImageDistortionSeverityCode.Info,
            };
            // Parse runs last so that RecordType and the mandatory list are already set. It is
            // sealed so that the call from this constructor cannot reach an override in a further
            // subclass whose constructor has not run yet.
            Parse();
        }

        public sealed override void Parse()
        {
            // Each matching node gets its own entry, so repeated children produce repeated
            // elements. Counts are not checked here.
            foreach (var e in RootNode.ChildNodes.Cast<System.Xml.XmlNode>())
            {
                if (e.Name == Type10_ImageDistortionCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageDistortionCategoryCode(e, RecordType));
                }
                else if (e.Name == Type10_ImageDistortionMeasurementCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageDistortionMeasurementCode(e, RecordType));
                }
                else if (e.Name == Type10_ImageDistortionSeverityCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_ImageDistortionSeverityCode(e, RecordType));
                }
                else if (e.Name != "#comment") //Skip Comments
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
}
