/*
 * Parses the children of a BiometricCaptureDetail XML element into typed element objects held in
 * Elements. The XML constructor passes the node and record type to the base and then runs Refine.
 * Refine matches each child's fully qualified name against each known element type's Info name and
 * adds an instance of the matching type. The parameterless constructor and the XmlInclude list let
 * XmlSerializer create this type and the element types Refine can put in Elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.BiometricCaptureDetail
{
    /// <summary>
    /// Type20_BiometricCaptureDetail (ucf) = BiometricCaptureDetail = BiometricDataRecordBDRDetailBase = ANBiometricDataRecordBDRDataT ;
    /// XMLFormat p118-6
    /// </summary>
    [XmlInclude(typeof(CaptureDeviceModelTextBase))]
    [XmlInclude(typeof(CaptureOrganizationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(CaptureDeviceIdentificationBase))]
    [XmlInclude(typeof(CaptureDeviceMakeTextBase))]
    [XmlInclude(typeof(CaptureLocationBase))]
    [XmlInclude(typeof(CaptureUTCDateTimeBase))]
    [XmlInclude(typeof(CaptureDateBase))]
    [XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
    public class Type20_BiometricCaptureDetail : ContainerElement
    {
        /// <summary>
        /// Element name and namespace of this container; Refine also passes it to each
        /// UndefinedElement so unknown children are tied to this parent.
        /// </summary>
        public static readonly Xml_Information
            Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it runs no parsing.
        /// </summary>
        public Type20_BiometricCaptureDetail()
        {
        }

        /// <summary>
        /// Unlike the plantar quality field, no field number or mnemonic is set here, so the
        /// children are built with the record type only.
        /// </summary>
        public Type20_BiometricCaptureDetail(XElement root, uint recType) : base(root, recType)
        {
            // Refine is sealed, so calling it from the constructor cannot reach a derived
            // override.
            Refine();
        }

        /// <summary>
        /// Elements is not cleared first, so a second call appends a new set of child objects after
        /// the existing ones.
        /// </summary>
        public sealed override void Refine()
        {
            // Elements() yields direct children only; a root with no children leaves Elements
            // unchanged.
            foreach (var node in RootNode.Elements())
            {
                // The first name that matches wins, so each child is added once. Only
                // CaptureDateBase gets an explicit mnemonic ("SRD") and description. A child whose
                // name equals SharedConstants.CommentId is skipped. Any other unmatched child
                // becomes an UndefinedElement instead of being dropped.
                if (node.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureLocationBase(node, RecordType));
                else if (node.FullyQualifiedName() ==
                         CaptureUTCDateTimeBase.Info.FullyQualifiedElementName) //2018-07-16T20:59:00.000Z
                    Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
                else if (node.FullyQualifiedName() == CaptureDateBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDateBase(node, RecordType, "SRD", "Source Representation Date"));
                else if (node.FullyQualifiedName() == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
                else if (node.FullyQualifiedName() == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
                else if (node.FullyQualifiedName() == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
                else if (node.FullyQualifiedName() == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
                else if (node.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new CaptureOrganizationBase(node, RecordType));
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
