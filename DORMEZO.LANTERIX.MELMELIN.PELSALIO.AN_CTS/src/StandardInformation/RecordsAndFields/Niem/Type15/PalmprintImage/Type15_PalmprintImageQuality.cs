/*
 * Wraps one PalmprintImageQuality entry, which is field 24 with mnemonic PQM and may occur 0 to 9
 * times. The constructor sets these field properties and the four mandatory child names, then
 * calls Refine. Refine turns each direct child of RootNode into a typed wrapper in Elements and
 * passes FieldNumber to every known child. Unknown children other than CommentId are kept as
 * UndefinedElement entries tied to this field's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage
{
        [XmlInclude(typeof (QualityAlgorithmProductIdentificationBase))]
        [XmlInclude(typeof (QualityAlgorithmVendorIdentificationBase))]
        [XmlInclude(typeof (DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement))]
        [XmlInclude(typeof (Type15_PalmPositionCode))]
        [XmlInclude(typeof (QualityValueBase))]
        public class Type15_PalmprintImageQuality : FieldTypeElement
        {
            /// <summary>
            /// Parameterless constructor for XmlSerializer; field number, mnemonic and cardinality
            /// stay unset and no children are built.
            /// </summary>
            public Type15_PalmprintImageQuality()
            {
            }

            public Type15_PalmprintImageQuality(XElement root, uint recType)
                : base(root, recType)
            {
                // FieldNumber has to be set before Refine, because Refine passes it to each child
                // wrapper; moving this below the Refine call would hand the children whatever
                // value FieldNumber held before.
                FieldNumber = 24;
                Mnemonic = "PQM";
                CardinalityMin = 0;
                CardinalityMax = 9;
                // All four child types Refine recognises are listed as mandatory, so every known
                // child is a required one.
                MandatoryElements = new List<Xml_Information>
                {
                    PalmPositionCodeBase.Info,
                    QualityAlgorithmProductIdentificationBase.Info,
                    QualityAlgorithmVendorIdentificationBase.Info,
                    QualityValueBase.Info
                };
                Refine();
            }

            public static readonly Xml_Information Info = new Xml_Information("PalmprintImageQuality", Xml_Namespace.Biom);

            /// <summary>
            /// The first name match wins, and repeated children each produce a new entry; nothing
            /// in this method enforces the mandatory list.
            /// </summary>
            public sealed override void Refine()
            {
                foreach (var child in RootNode.Elements())
                    if (child.FullyQualifiedName() == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                    {
                        // The palm position code carries this field's number and the "FRMP"
                        // string, unlike the 13 and "FGP" used by the PalmprintImage container.
                        Elements.Add(new Type15_PalmPositionCode(child, RecordType, FieldNumber, "FRMP"));
                    }
                    else if (child.FullyQualifiedName() == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new QualityAlgorithmProductIdentificationBase(child, RecordType, FieldNumber));
                    }
                    else if (child.FullyQualifiedName() == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new QualityAlgorithmVendorIdentificationBase(child, RecordType, FieldNumber));
                    }
                    else if (child.FullyQualifiedName() == QualityValueBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new QualityValueBase(child, RecordType, FieldNumber));
                    }
                    else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                    {
                        // Unmatched children are kept with this field's Info rather than
                        // discarded, unless their name is CommentId.
                        Elements.Add(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement(child, Info, RecordType));
                    }
            }
        }
}
