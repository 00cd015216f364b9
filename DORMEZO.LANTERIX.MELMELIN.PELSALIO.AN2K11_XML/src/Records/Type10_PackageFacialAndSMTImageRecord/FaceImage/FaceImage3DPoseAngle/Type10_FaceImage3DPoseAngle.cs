/*
 * Represents the optional face image 3D pose angle field of a Type 10 record (field 25, mnemonic
 * SPA) as a Biom field element. The constructor lists the pitch, roll and yaw angle measures as
 * mandatory children and then parses the node at once. Parse maps each child by exact name to one
 * of six typed elements: the three angle measures and their three uncertainty values. Every other
 * child except the comment node is kept as an UndefinedElement. The XmlInclude attributes declare
 * to XmlSerializer the seven concrete types this field works with.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DPoseAngle
{
    [XmlInclude(typeof(Type10_PoseRollAngleMeasure))]
    [XmlInclude(typeof(Type10_PoseRollUncertaintyValue))]
    [XmlInclude(typeof(Type10_PoseYawAngleMeasure))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_PosePitchAngleMeasure))]
    [XmlInclude(typeof(Type10_PoseYawUncertaintyValue))]
    [XmlInclude(typeof(Type10_PosePitchUncertaintyValue))]
    public class Type10_FaceImage3DPoseAngle : FieldTypeElement
    {
        public static readonly Xml_Information Info =
            new Xml_Information("FaceImage3DPoseAngle", Xml_Namespace.Biom);

        public Type10_FaceImage3DPoseAngle()
        {
        }

        public Type10_FaceImage3DPoseAngle(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 25;
            Mnemonic = "SPA";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the three angle measures are listed as mandatory; the three uncertainty values
            // may be absent.
            MandatoryElements = new List<Xml_Information>
            {
                Type10_PosePitchAngleMeasure.Info, Type10_PoseRollAngleMeasure.Info, Type10_PoseYawAngleMeasure.Info
            };
            // Parse runs inside the constructor, so Elements is already filled when the object is
            // returned.
            Parse();
        }

        public sealed override void Parse()
        {
            // Children are added in document order, and a repeated child name yields a repeated
            // entry; nothing in this loop rejects duplicates.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type10_PosePitchAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PosePitchAngleMeasure(node, RecordType));
                }
                else if (node.Name == Type10_PosePitchUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PosePitchUncertaintyValue(node, RecordType));
                }
                else if (node.Name == Type10_PoseRollAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseRollAngleMeasure(node, RecordType));
                }
                else if (node.Name == Type10_PoseRollUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseRollUncertaintyValue(node, RecordType));
                }
                else if (node.Name == Type10_PoseYawAngleMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseYawAngleMeasure(node, RecordType));
                }
                else if (node.Name == Type10_PoseYawUncertaintyValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PoseYawUncertaintyValue(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    // Any unrecognised name, such as a misspelled tag, becomes an UndefinedElement
                    // carrying this field's Info; comment nodes are skipped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
