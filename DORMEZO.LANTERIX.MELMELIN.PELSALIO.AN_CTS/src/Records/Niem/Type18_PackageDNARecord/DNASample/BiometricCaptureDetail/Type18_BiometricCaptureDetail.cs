/*
 * Reads the capture detail container of a DNA sample. The constructor calls Refine at once, and
 * Refine turns each child node into an element object in Elements. Capture location, UTC date-time
 * and organization nodes get their own types. Capture date nodes and any other unknown node become
 * UnsupportedElement, and comment nodes are skipped.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type18_PackageDNARecord.DNASample.BiometricCaptureDetail
{
	[XmlInclude(typeof(CaptureOrganizationBase))]
	[XmlInclude(typeof(CaptureUTCDateTimeBase))]
	[XmlInclude(typeof(UnsupportedElement))]
	[XmlInclude(typeof(CaptureLocationBase))]
	[XmlInclude(typeof(CaptureDateBase))]
	public class Type18_BiometricCaptureDetail : ContainerElement
	{
		public static readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

		public Type18_BiometricCaptureDetail() {}

		/// <inheritdoc />
		public Type18_BiometricCaptureDetail(XmlNode root, uint recType) : base(root, recType)
		{
			Refine();
		}

		/// <summary>
		/// Sealed, so the call from the constructor can never dispatch to a derived override that
		/// would run before that subclass's constructor.
		/// </summary>
		public sealed override void Refine()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				if (node.Name == CaptureLocationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureLocationBase(node, RecordType));
				}
				else if (node.Name == CaptureUTCDateTimeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureUTCDateTimeBase(node, RecordType));
				}
				else if (node.Name == CaptureDateBase.Info.FullyQualifiedElementName)
				{
					// A capture date is matched by name but stored as UnsupportedElement, the same
					// as an unknown node.
					Elements.Add(new UnsupportedElement(node, RecordType));
				}
				else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureOrganizationBase(node, RecordType));
				}
				else if (node.Name != SharedConstants.CommentId)
				{
					Elements.Add(new UnsupportedElement(node, RecordType));
				}
			}
		}
    }
}
