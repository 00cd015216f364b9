/*
 * Parses the image capture detail container of the Type 99 CBEFF biometric data record and its
 * capture date child. Type99_ImageCaptureDetail walks the child nodes of its XML root in document
 * order. It turns each child into a typed element by matching the node name against each
 * candidate's Info, so Elements keeps the order of the source. Type99_CaptureDate does the same
 * for its own children, wrapping every recognized one as a DateTime. The XmlInclude attributes
 * list the concrete types that can sit in Elements so XmlSerializer can write and read them.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DateTime = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements.DateTime;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type99_PackageCBEFFBiometricDataRecord.CBEFFImage.ImageCaptureDetail
{
	#region classes
	/// <summary>
	/// Each type Parse can add to Elements is named here. XmlSerializer refuses a derived type
	/// stored under a base-typed member unless it is declared, so a new branch in Parse needs a
	/// matching attribute.
	/// </summary>
	[XmlInclude(typeof(UnsupportedElement))]
	[XmlInclude(typeof(CaptureDeviceIdentificationBase))]
	[XmlInclude(typeof(CaptureOrganizationBase))]
	[XmlInclude(typeof(CaptureUTCDateTimeBase))]
	[XmlInclude(typeof(Type99_CaptureDate))]
	[XmlInclude(typeof(CaptureLocationBase))]
	[XmlInclude(typeof(CaptureDeviceMakeTextBase))]
	[XmlInclude(typeof(CaptureDeviceModelTextBase))]
	[XmlInclude(typeof(CaptureDeviceSerialNumberTextBase))]
	public class Type99_ImageCaptureDetail : ContainerElement
	{
		#region fields (1)

		public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDetail", Xml_Namespace.Biom);

		#endregion fields

		#region constructors (2)

		public Type99_ImageCaptureDetail()
		{
		}

		public Type99_ImageCaptureDetail(XmlNode root, uint recType)
			: base(root, recType)
		{
			// Parse runs once at construction, reading RootNode and RecordType; because Parse is
			// sealed, no subclass override can run from this constructor.
			Parse();
		}

		#endregion constructors

		#region methods (1)

		public sealed override void Parse()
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
				else if (node.Name == Type99_CaptureDate.Info.FullyQualifiedElementName)
				{
					var t = new Type99_CaptureDate(node, RecordType);
					Elements.Add(t);
				}
				else if (node.Name == CaptureDeviceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureDeviceIdentificationBase(node, RecordType));
				}
				else if (node.Name == CaptureDeviceMakeTextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureDeviceMakeTextBase(node, RecordType));
				}
				else if (node.Name == CaptureDeviceModelTextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureDeviceModelTextBase(node, RecordType));
				}
				else if (node.Name == CaptureDeviceSerialNumberTextBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureDeviceSerialNumberTextBase(node, RecordType));
				}
				else if (node.Name == CaptureOrganizationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new CaptureOrganizationBase(node, RecordType));
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					Elements.Add(new UnsupportedElement(node, RecordType));
				}
			}
		}

		#endregion methods

	} // end class

	[XmlInclude(typeof(DateTime))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type99_CaptureDate : UTCDateBase
	{
		#region fields (1)

		public static readonly Xml_Information Info = new Xml_Information("CaptureDate", Xml_Namespace.Biom);

		#endregion fields

		#region constructors (2)

		public Type99_CaptureDate()
		{
		}

		public Type99_CaptureDate(XmlNode root, uint recType)
			: base(root, recType)
		{
			FieldNumber = 5;
			Mnemonic = "BCD";
		}

		#endregion constructors

		#region methods (1)

		public sealed override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				// A child counts as a date when its name matches any entry in ValidSubElements,
				// and every such child becomes a DateTime. Other children, except comments, become
				// an UndefinedElement tied to this element's Info.
				if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
				{
					Elements.Add(new DateTime(node, RecordType));
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		#endregion methods

	} // end class
	#endregion classes

}
