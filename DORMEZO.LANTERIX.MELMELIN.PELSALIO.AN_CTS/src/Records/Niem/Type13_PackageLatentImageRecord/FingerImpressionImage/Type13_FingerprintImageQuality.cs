using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using PelsalioUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StaticMethods.Utilities.PelsalioUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerImpressionImage
{
    /// <summary>
    /// Definition of Type-13 Record 3.639 Field LQM (All Field 24)
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Type13_FingerPositionCode))]
    [XmlInclude(typeof(QualityValueBase))]
    [XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
    [XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type13_FingerprintImageQuality : FieldTypeElement
    {
        /// <summary>
        /// Requred Constructor to do base .Load Refined .Load.Overrided .Refine plus
        /// </summary>
        public Type13_FingerprintImageQuality() { }

        /// <summary>
        /// Standard Constructor to create a fully populated and refined class
        /// </summary>
        /// <param name="root">XML Node tree to be based in</param>
        public Type13_FingerprintImageQuality(System.Xml.XmlNode root, uint recType)
            : base(root, recType)
        {
            // FieldNumber must be set before Refine runs, because Refine passes it to the product,
            // vendor and quality value children. If it were set later, those children would get
            // the base value instead of 24.
            FieldNumber = 24;
            Mnemonic = "LQM";

            // Quality entries are optional; up to nine may be given.
            CardinalityMin = 0;
            CardinalityMax = 9;

            // Every quality entry needs all four parts: position, algorithm product, algorithm
            // vendor and the quality value. A missing one is flagged even when the others are
            // present.
            MandatoryElements = new List<Xml_Information>()
                {
                    FingerPositionCodeBase.Info,
                    QualityAlgorithmProductIdentificationBase.Info,
                    QualityAlgorithmVendorIdentificationBase.Info,
                    QualityValueBase.Info
                };

            //Always make sure to call Refine at the end of your constructor
            Refine();
        }

        /// <summary>Clean up the node structure for serialization</summary>
        public sealed override void Refine()
        {
            // Check the root node's children
            foreach (System.Xml.XmlNode child in RootNode.ChildNodes)
            {
                // Is the child recognized
                if (child.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type13_FingerPositionCode(child, RecordType, "FRMP"));
                else if (child.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmProductIdentificationBase(child, RecordType, FieldNumber));
                else if (child.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityAlgorithmVendorIdentificationBase(child, RecordType, FieldNumber));
                else if (child.Name == QualityValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new QualityValueBase(child, RecordType, FieldNumber));
                else if (child.Name == SharedConstants.CommentId)
                {
                    // Ignore comments, handled by parent element
                }
                else
                {
                    // Unknown children are kept as UndefinedElement under this entry's Info rather
                    // than discarded.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <summary> Info represents full serialized definition of the Fingerprint Image Quality</summary>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageQuality", Xml_Namespace.Biom);
    }
}
