/*
 * Parses one PalmprintImageQuality XML element, reporting it as field 24 with mnemonic LQM, into
 * typed child wrappers. The constructor sets field identity, cardinality and four required
 * children, then calls Refine. Refine picks a wrapper for each direct child by its name, and the
 * three quality components take this field's number.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PalmprintImage
{
    /// <summary>
    /// These declarations let XmlSerializer handle the derived types that Refine stores in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(Type13_PalmPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    public class Type13_PalmprintImageQuality : FieldTypeElement
	{
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImageQuality", Xml_Namespace.Biom);

        /// <summary>
        /// Blank constructor. To only be used for prototype instantiation.
        /// </summary>
        public Type13_PalmprintImageQuality() { }
        
        public Type13_PalmprintImageQuality(XmlNode root, uint recType)
			: base(root, recType)
        {
            // FieldNumber must be set before Refine runs, because Refine passes it to the quality
            // components.
            FieldNumber = 24;
            Mnemonic = "LQM";
            // The element may be absent or repeat up to nine times.
            CardinalityMin = 0;
            CardinalityMax = 9;
            // Every known child that Refine recognizes is listed here, so all four are required.
            MandatoryElements = new List<Xml_Information>
			{
				PalmPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info
			};
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The position code here gets mnemonic "FRMP" instead of "FGP". Its field
                    // number is still 13, set by Type13_PalmPositionCode, not this field's 24.
                    Elements.Add(new Type13_PalmPositionCode(node, RecordType, "FRMP"));    
                }
                else if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // Passing FieldNumber gives this component field 24. The vendor and quality
                    // value components below get it the same way.
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
                }
                else if (node.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unknown children become UndefinedElement with this field's Info as parent.
                    // Nodes whose name equals SharedConstants.CommentId are skipped entirely.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
