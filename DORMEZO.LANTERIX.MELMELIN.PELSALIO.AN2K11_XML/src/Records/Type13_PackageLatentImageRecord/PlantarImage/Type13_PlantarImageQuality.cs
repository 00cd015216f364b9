/*
 * Models a plantar image quality group whose children are a position code, a quality algorithm
 * product identifier, a vendor identifier and a quality value. All four are required, and the
 * group may occur up to 9 times. The constructor sets the field metadata and then calls Parse.
 * Parse maps each child node, by exact fully qualified name, to its typed element, passing this
 * field's number down to the child. It skips comment nodes, and any other child is stored as an
 * UndefinedElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PlantarImage
{
    /// <summary>
    /// These XmlInclude attributes list every concrete type Parse can add to Elements, so
    /// XmlSerializer can write them out.
    /// </summary>
    [XmlInclude(typeof(Type13_PlantarPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_PlantarImageQuality : FieldTypeElement
    {
        //<biom:PlantarImageQuality>
        public static readonly Xml_Information Info = new Xml_Information("PlantarImageQuality", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        /// <summary>
        /// This is the parameterless constructor XmlSerializer needs; no parsing happens on this
        /// path.
        /// </summary>
        public Type13_PlantarImageQuality() { }

        public Type13_PlantarImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 24;
            Mnemonic = "LQM";

            CardinalityMin = 0;
            // The field may appear from 0 to 9 times in its record.
            CardinalityMax = 9;
            // The position code appears here under its base type's Info, while Parse builds the
            // Type13-specific subclass for the same name.
            MandatoryElements = new List<Xml_Information>
            {
                PlantarPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info
            };

            // Parse passes FieldNumber to each child, so it must run after FieldNumber is set
            // above; otherwise the children would get the default value.
            Parse();
        }

        #endregion ------ Constructors ----------

        #region -------------- Parser -------------
        public sealed override void Parse()
        {
            //traverse each node and line up the proper Elements/Fields.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == PlantarPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The position code is matched by the base Info name, but the Type13 subclass
                    // is built with the extra argument "FRMP", so this field's position codes are
                    // handled by that subclass.
                    Elements.Add(new Type13_PlantarPositionCode(node, RecordType, FieldNumber, "FRMP"));
                    continue;
                }

                if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // The product and vendor identifiers and the quality value reuse shared base
                    // types; they take on this field's number 24 through FieldNumber.
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
                    continue;
                }

                if (node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
                    continue;
                }

                if (node.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
                    continue;
                }

                //Catch-all. If all else fails, it is an undefined element.
                if (node.Name != An2K11_Xml.CommentId)
                {
                // Any child that is not one of the four known names and is not a comment is kept
                // as an UndefinedElement, with this group's Info as its parent.
                Elements.Add(new UndefinedElement(node, Info, RecordType));
                }

            }
        }
        #endregion -------------- Parser -------------

    }
}
