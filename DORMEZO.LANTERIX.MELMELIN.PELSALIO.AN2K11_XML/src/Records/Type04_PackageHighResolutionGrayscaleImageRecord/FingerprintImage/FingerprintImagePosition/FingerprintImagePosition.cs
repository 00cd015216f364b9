/*
 * Reads the finger position container nested in a Type-4 fingerprint image. The XML-node
 * constructor marks the finger position code as its only mandatory element and then parses. Each
 * child named like the code becomes a Type04 finger position code, comments are skipped, and every
 * other child is kept as an UndefinedElement whose parent is this container.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition.FingerPositionCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed. Suppression is OK here.")]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type04_FingerPositionCode))]
    public class FingerprintImagePosition : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImagePosition", Xml_Namespace.Biom);

        public FingerprintImagePosition()
        {
        }

        public FingerprintImagePosition(XmlNode root, uint recType) : base(root, recType)
        {
            // The mandatory entry uses the base class's Info, the same name Parse matches,
            // although the element built is the Type04 subclass.
            MandatoryElements = new List<Xml_Information>
            {
                FingerPositionCodeBase.Info
            };
            // Sealed Parse is called from the constructor, so Elements is filled as soon as
            // FingerprintImage creates this object.
            Parse();
        }

        public sealed override void Parse()
        {
            foreach(XmlNode node in RootNode.ChildNodes)
            {
                if(node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type04_FingerPositionCode(node, RecordType));
                }
                else if(node.Name == An2K11_Xml.CommentId)
                {
                    continue;
                }
                else
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
