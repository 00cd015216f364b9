/*
 * Wraps the optional image distortion field, which groups a category code, a measurement code and
 * a severity code. The XML constructor sets the field number, mnemonic, cardinality and mandatory
 * children, then calls Refine. Refine turns each child node into its typed wrapper, skips XML
 * comments, and keeps anything else as an UndefinedElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionMeasurementCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionSeverityCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageDistortion {
    /// <summary>
    /// Registers the three code types and UndefinedElement with XmlSerializer, matching the types
    /// that Refine can add to Elements.
    /// </summary>
    [XmlInclude(typeof(Type10_ImageDistortionSeverityCode))]
    [XmlInclude(typeof(Type10_ImageDistortionCategoryCode))]
    [XmlInclude(typeof(Type10_ImageDistortionMeasurementCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type10_ImageDistortion : FieldTypeElement {
        #region _info
        public static readonly Xml_Information Info =
        new Xml_Information(
            "ImageDistortion",
            Xml_Namespace.Biom);
        #endregion _info

        public Type10_ImageDistortion() : base() {

        }

        public Type10_ImageDistortion(
            XmlNode root,
            uint recType) : base(root, recType) {
            FieldNumber = 18;
            Mnemonic = "DIST";
            // A cardinality of 0 to 1 means the field may be absent and may appear at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
            // All three codes are listed as mandatory. A distortion with only a category and a
            // severity therefore lacks its measurement code, although Refine itself does not check
            // for this.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>() {
                Type10_ImageDistortionCategoryCode.Info,
                Type10_ImageDistortionMeasurementCode.Info,
                Type10_ImageDistortionSeverityCode.Info
            };
            // Refine is sealed here, so this constructor always runs the matching below, after the
            // mandatory list is set.
            Refine();
        }

        public sealed override void Refine() {
            foreach (XmlNode node in RootNode.ChildNodes) {
                if (node.Name == Type10_ImageDistortionCategoryCode.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type10_ImageDistortionCategoryCode(node, RecordType));
                } else if (node.Name == Type10_ImageDistortionMeasurementCode.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type10_ImageDistortionMeasurementCode(node, RecordType));
                } else if (node.Name == Type10_ImageDistortionSeverityCode.Info.FullyQualifiedElementName) {
                    Elements.Add(new Type10_ImageDistortionSeverityCode(node, RecordType));
                } else if (node.Name != "#comment") {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
