/*
 * Reads one friction ridge image quality field of a Type-13 record from XML. The field has number
 * 24 and mnemonic LQM. The constructor sets the field's metadata and then calls Parse. Parse walks
 * the child nodes once and turns each recognised child into a typed element in Elements, passing
 * along the record type and, for the three quality sub-elements, this field's number. Children
 * with an unknown name become UndefinedElement entries, and comment nodes are dropped.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FrictionRidgeImage
{
    /// <summary>
    /// The XmlInclude list lets XmlSerializer handle each concrete element type that Parse can
    /// place in Elements.
    /// </summary>
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(Type13_FrictionRidgePositionCode))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_FrictionRidgeImageQuality : FieldTypeElement
    {
        #region Fields

        /// <summary>
        /// Besides naming this element, Info is handed to each UndefinedElement as its parent, so
        /// an unknown child stays tied to this field.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FrictionRidgeImageQuality", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type13_FrictionRidgeImageQuality() { }
        /// <summary>
        /// Constructor that takes a root XmlNode (must be an ImageQualityRecord) and
        /// a record type.
        /// </summary>
        /// <param name="root">The root XmlNode of the FrictionRidgeImageQuality element.</param>
        /// <param name="recordType">The type of the ANSI/PELSALIO record</param>
        public Type13_FrictionRidgeImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            // FieldNumber must be set before Parse runs, since three of the child constructors
            // receive it.
            FieldNumber = 24;
            Mnemonic = "LQM";
            CardinalityMin = 0;
            // The field is optional and may occur up to nine times.
            CardinalityMax = 9;
            // Declares the four children this field needs; Parse itself accepts them in any order
            // and does not check that they are present.
            MandatoryElements = new List<Xml_Information>
            {
                Type13_FrictionRidgePositionCode.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info
            };
            Parse();
        }

        #endregion

        #region Methods

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The position code is built with the fixed string FRMP rather than the field
                // number, unlike the three quality children.
                if (e.Name == Type13_FrictionRidgePositionCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FrictionRidgePositionCode(e, RecordType, "FRMP"));
                else if (e.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(e, RecordType, FieldNumber));
                else if (e.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(e, RecordType, FieldNumber));
                else if (e.Name == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(e, RecordType, FieldNumber));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }
        #endregion
    }
}
