/*
 * Parses one FrictionRidgeImageQuality block, field 24 with mnemonic LQM, into typed children. The
 * XElement constructor sets the field identity, cardinality and required child names before
 * calling Refine. Refine turns each direct child into a position code, product id, vendor id or
 * quality value object, skips comments, and keeps any other name as an UndefinedElement.
 * FrictionRidgeImage.Refine builds one of these for each matching child node.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FrictionRidgeImage
{
    /// <summary>
    /// Covers each class Refine can add, so XmlSerializer can write Elements entries whose runtime
    /// type differs from the list's declared type.
    /// </summary>
    [XmlInclude(typeof(Type13_FrictionRidgePositionCode))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_FrictionRidgeImageQuality: FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FrictionRidgeImageQuality",
            Xml_Namespace.Biom);

        /// <summary>
        /// For XmlSerializer only. No field number, cardinality or children are set here, and
        /// Refine is not called.
        /// </summary>
        public Type13_FrictionRidgeImageQuality()
        {
        }

        /// <summary>
        /// Each quality block repeats up to nine times and needs a position code, product id,
        /// vendor id and a quality value.
        /// </summary>
        public Type13_FrictionRidgeImageQuality(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "LQM";
            CardinalityMin = 0;
            CardinalityMax = 9;
            MandatoryElements = new List<Xml_Information>
            {
                Type13_FrictionRidgePositionCode.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info,
            };
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it. The position code gets mnemonic FRMP, so within
        /// a quality block its results report under that name rather than the FGP it gets as a
        /// direct child of FrictionRidgeImage.
        /// </summary>
        public sealed override void Refine()
        {
            // The three quality children get FieldNumber 24, which is set above before Refine
            // runs, so the value 24 reaches them; moving Refine earlier would pass 0.
            foreach (XElement node in RootNode.Elements())
                if (node.FullyQualifiedName() == Type13_FrictionRidgePositionCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FrictionRidgePositionCode(node, RecordType, "FRMP"));
                else if (node.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
                else if (node.FullyQualifiedName() == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
                else if (node.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
    }
}
