/*
 * Builds one palmprint image-quality entry of a Type-15 record. The constructor fixes field 24
 * with mnemonic PQM, allowing zero to nine occurrences, lists four required children, and then
 * parses the node's children into typed elements. Every recognised child is constructed with this
 * element's field number, so the subfields are built against field 24 rather than a number of
 * their own. Unrecognised children that are not comments become undefined elements.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Elements.Simple;
    using AN2K11_XML.Records.UndefinedRecord;

    /// <summary>
    /// Biometric image quality for a specified algorithm. (Type-15.024 Field)
    /// </summary>
    [XmlInclude(typeof(Type15_PalmPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type15_PalmprintImageQuality : FieldTypeElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public Type15_PalmprintImageQuality()
        {
        }

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        public Type15_PalmprintImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            // This must be set before Parse below, because Parse passes this.FieldNumber to each
            // child constructor. If the assignment moved after the call, the children would
            // receive whatever value the property held beforehand.
            this.FieldNumber = 24;
            this.Mnemonic = "PQM";
            this.CardinalityMin = 0;
            this.CardinalityMax = 9;

            // Position, algorithm product, algorithm vendor and quality value are all required.
            // Parse does not consult this list.
            this.MandatoryElements = new List<Xml_Information>
                {
                    Common.Elements.Simple.PalmPositionCodeBase.Info, 
                    QualityAlgorithmProductIdentificationBase.Info,
                    QualityAlgorithmVendorIdentificationBase.Info,
                    QualityValueBase.Info
                };

            this.Parse();
        }

        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PalmprintImageQuality", Xml_Namespace.Biom);

        /// <summary>
        /// Method to Create/Parse Child Elements and Populated the Corresponding Members.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                // The name test uses the shared PalmPositionCodeBase.Info, but the element built
                // is the Type-15 class, given field 24 and mnemonic "FRMP". The other three
                // children receive the field number without a mnemonic argument.
                if (e.Name == Common.Elements.Simple.PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type15_PalmPositionCode(e, this.RecordType, this.FieldNumber, "FRMP"));
                }
                else if (e.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new QualityAlgorithmProductIdentificationBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new QualityAlgorithmVendorIdentificationBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new QualityValueBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // A node matching none of the four names, and not named as the comment id, is
                    // kept as an UndefinedElement tagged with this element's Info.
                    this.Elements.Add(new UndefinedElement(e, Info, this.RecordType));
                }
            }
        }
    }
}
