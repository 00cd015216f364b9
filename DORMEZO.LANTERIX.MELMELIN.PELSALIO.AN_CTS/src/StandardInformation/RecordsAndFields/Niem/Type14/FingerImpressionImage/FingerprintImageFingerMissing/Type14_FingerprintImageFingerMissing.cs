/*
 * Parses a finger-missing field into typed children and declares its limits. The XML constructor
 * sets the field number, the mnemonic, an occurrence range of 0 to 5 and the two child names that
 * must appear, then calls Refine. Refine walks the direct child elements and wraps each one as a
 * finger position code, a missing code or an undefined element. Comment nodes matching
 * SharedConstants.CommentId are skipped, so they never reach Elements.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageFingerMissing
{
    /// <summary>
    /// XmlSerializer needs these attributes to handle the concrete child types stored in Elements,
    /// so any new child kind built in Refine needs its own entry here.
    /// </summary>
    [XmlInclude(typeof (Type14_FingerPositionCode))]
    [XmlInclude(typeof (Type14_FingerMissingCode))]
    [XmlInclude(typeof (UndefinedElement))]
    public class Type14_FingerprintImageFingerMissing : FieldTypeElement
    {
        public Type14_FingerprintImageFingerMissing()
        {
        }

        public Type14_FingerprintImageFingerMissing(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 18;
            Mnemonic = "AMP";
            CardinalityMin = 0;
            CardinalityMax = 5; //CANNOT BE MORE THAN 5.
            // MandatoryElements names the required children by the same Info keys that Refine
            // matches on, so changing an Info affects both the requirement and the matching.
            MandatoryElements = new List<Xml_Information>
                     {
                         FingerPositionCodeBase.Info, Type14_FingerMissingCode.Info
                     };

            // Refine must come after FieldNumber is set, because it passes FieldNumber into the
            // position-code child.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (var subNode in RootNode.Elements())
            {
                // Each child is tested against the known names in turn and the first match wins.
                // Children are added in document order, one entry per occurrence, so duplicates
                // are all kept. Anything else that is not a comment becomes an UndefinedElement
                // tagged with this field's Info.
                if (subNode.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerPositionCode(subNode, RecordType, FieldNumber, "FRAP"));
                else if (subNode.FullyQualifiedName() == Type14_FingerMissingCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type14_FingerMissingCode(subNode, RecordType));
                else if (subNode.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(subNode, Info, RecordType));
            }
        }


        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageFingerMissing", Xml_Namespace.Biom);
    }
}
