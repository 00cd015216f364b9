/*
 * Parses one palmprint image quality entry. The constructor sets field number 24, mnemonic "PQM"
 * and an allowed count of zero to nine, lists four required children, and then calls Refine.
 * Refine wraps each recognised child in its element class and passes the field number on to it.
 * Unrecognised children that are not comments become UndefinedElement entries tagged with this
 * element's Info.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage
{
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type15_PalmPositionCode))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(QualityValueBase))]
    public class Type15_PalmprintImageQuality : FieldTypeElement
    {
        public Type15_PalmprintImageQuality()
        {}

        public Type15_PalmprintImageQuality(XmlNode root, uint recType)
            : base(root, recType)
        {
            // FieldNumber must be assigned before Refine runs, because Refine hands it to every
            // recognised child; calling Refine earlier would give the children whatever value the
            // property held before this line.
            FieldNumber = 24;
            Mnemonic = "PQM";
            CardinalityMin = 0;
            CardinalityMax = 9;
            MandatoryElements = new System.Collections.Generic.List<Utilities.NiemUtils.Xml_Information>
            {
                PalmPositionCodeBase.Info,
                QualityAlgorithmProductIdentificationBase.Info,
                QualityAlgorithmVendorIdentificationBase.Info,
                QualityValueBase.Info
            };
            Refine();
        }

        //Properties
        public new static readonly Utilities.NiemUtils.Xml_Information Info = new Utilities.NiemUtils.Xml_Information("PalmprintImageQuality", Utilities.NiemUtils.Xml_Namespace.Biom);

        //Public Methods
        public sealed override void Refine()
        {
            foreach (XmlNode child in RootNode.ChildNodes)
            {
                if (child.Name == PalmPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The palm position code here is built with "FRMP", while
                    // Type15_PalmprintImage builds the same class with "FGP".
                    Elements.Add(new Type15_PalmPositionCode(child, RecordType, FieldNumber, "FRMP"));
                    continue;
                }

                if (child.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(child, RecordType, FieldNumber));
                    continue;
                }

                if (child.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(child, RecordType, FieldNumber));
                    continue;
                }

                if (child.Name == QualityValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new QualityValueBase(child, RecordType, FieldNumber));
                    continue;
                }

                // As in the parent image element, nodes named SharedConstants.CommentId are
                // skipped, and a repeated child is added again rather than rejected.
                if (child.Name != Classes.SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }
    }
}
