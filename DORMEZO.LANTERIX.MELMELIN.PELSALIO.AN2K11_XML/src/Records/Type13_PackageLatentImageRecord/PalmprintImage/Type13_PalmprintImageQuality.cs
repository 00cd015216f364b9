/*
 * Parses one palmprint image quality field of a latent image record. The XmlNode constructor sets
 * field number 24, mnemonic LQM, cardinality 0..9 and four mandatory children, then calls Parse.
 * Parse walks the child nodes in order and wraps each recognised one, passing this field's number
 * to the quality value and the two algorithm identification elements. Unrecognised children that
 * are not comments become UndefinedElement entries.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PalmprintImage
{
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (QualityValueBase))]
    [XmlInclude(typeof (Type13_PalmPositionCode))]
    [XmlInclude(typeof (QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof (QualityAlgorithmVendorIdentificationBase))]

    public class Type13_PalmprintImageQuality : FieldTypeElement
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it sets nothing and does not
        /// parse.
        /// </summary>
        public Type13_PalmprintImageQuality()
        {
        }

        public static readonly Xml_Information Info = new Xml_Information("PalmprintImageQuality", Xml_Namespace.Biom);
        public Type13_PalmprintImageQuality(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "LQM";
            CardinalityMin = 0;
            // Cardinality 0..9 lets the field be absent or repeat up to nine times.
            CardinalityMax = 9;

            // The palm position child is required through PalmPositionCodeBase.Info, the same name
            // Parse matches before creating the Type13 subclass.
            MandatoryElements = new List<Xml_Information>
            {
                PalmPositionCodeBase.Info, QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info, QualityValueBase.Info
            };

            // Parse runs last, after the field number is set, because the children built in Parse
            // take FieldNumber as an argument.
            Parse();
        }

        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Palm position is built as Type13_PalmPositionCode with mnemonic FRMP, and
                    // unlike its siblings it receives no field number from this container.
                    Elements.Add((new Type13_PalmPositionCode(node, RecordType, "FRMP")));
                }
                else if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // FieldNumber, 24 here, is passed so the child carries this field's number.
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
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }

}
