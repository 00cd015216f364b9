/*
 * Turns a plantar image quality field node into typed children. The constructor sets field number
 * 24, mnemonic "LQM" and cardinality 0 to 9, and lists four required children, then calls Refine.
 * Refine maps each child node by name and passes this.FieldNumber to every child it builds, so
 * they all carry field 24. Any unknown name, except the comment id, becomes an UndefinedElement
 * tagged with this field's Info.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PlantarImage;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.PlantarImage
{
    /// <summary>
    /// These entries match the classes that Refine creates, so XmlSerializer can handle them as
    /// derived types.
    /// </summary>
    [XmlIncludeAttribute(typeof(Type13_PlantarPositionCode))]
    [XmlIncludeAttribute(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlIncludeAttribute(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlIncludeAttribute(typeof(QualityValueBase))]
    [XmlIncludeAttribute(typeof(UndefinedElement))]
    public class Type13_PlantarImageQuality : FieldTypeElement
    {
        //Constructors
        public Type13_PlantarImageQuality() { }
        public Type13_PlantarImageQuality(XmlNode root, uint recType): base (root, recType)
        {
            // This must be set before Refine, which reads FieldNumber for every child. If Refine
            // ran earlier, the children would get whatever value the base left.
            this.FieldNumber = 24;
            this.Mnemonic = "LQM";
            this.CardinalityMin = 0;
            this.CardinalityMax = 9;            
            //Define mandatory elements in schema
            this.MandatoryElements = new List<Xml_Information>
            {
                PlantarPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info,
            };
            //Refine XmlNodes
            this.Refine();
        }
        //Constants
        public static readonly Xml_Information Info = new Xml_Information("PlantarImageQuality", Xml_Namespace.Biom);
        /// <summary>
        /// Sealed for the same reason as in Type13_PlantarImage, because the constructor calls it.
        /// Each node adds at most one element, and repeated nodes are all kept.
        /// </summary>
        public override sealed void Refine()
        {
            //Loop through XmlNodes and translate them into correct Element Types
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                // Position codes here take mnemonic "FRMP" and field 24, unlike the "FGP" and 13
                // used in Type13_PlantarImage. Each position code element still sets its own
                // cardinality of 1 to 6.
                if (node.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new Type13_PlantarPositionCode(node, RecordType, this.FieldNumber, "FRMP"));
                else if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, this.FieldNumber));
                else if (node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, this.FieldNumber));
                else if (node.Name == QualityValueBase.Info.FullyQualifiedElementName)
                    this.Elements.Add(new QualityValueBase(node, RecordType, this.FieldNumber));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, this.RecordType));
            }
        }
    }
}
