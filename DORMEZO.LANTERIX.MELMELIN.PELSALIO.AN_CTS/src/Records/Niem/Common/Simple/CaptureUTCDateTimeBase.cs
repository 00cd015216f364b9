/*
 * Element derived from UTCDateBase with field number 998 and mnemonic "UTE", optional and allowed
 * at most once, with leading zeros allowed. Its sealed Refine turns each child whose name matches
 * ValidSubElements into a DateTime leaf element, and turns any other non-comment child into an
 * UndefinedElement.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
	[XmlInclude (typeof(UndefinedElement))]
	[XmlInclude (typeof(DateTime))]
	public class CaptureUTCDateTimeBase : UTCDateBase
	{
		public CaptureUTCDateTimeBase ()
		{
		}

		public CaptureUTCDateTimeBase (XmlNode root, uint recType)
			: base (root, recType)
		{
			FieldNumber = 998;
			Mnemonic = "UTE";
			CardinalityMin = 0;
			CardinalityMax = 1;
			AllowLeadingZeros = true;
		}

		public sealed override void Refine ()
		{
			foreach (var node in RootNode.ChildNodes) {
				if (ValidSubElements.Any (vn => vn.FullyQualifiedElementName == ((XmlNode)node).Name)) {
					// DateTime here is the LeafElements class, not System.DateTime. The file has
					// no using System directive, and the call passes an XmlNode and a record type.
					Elements.Add (new DateTime ((XmlNode)node, RecordType));
				} else if (((XmlNode)node).Name != SharedConstants.CommentId) {
					Elements.Add (new UndefinedElement ((XmlNode)node, Info, RecordType));
				}
			}
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static Xml_Information Info = new Xml_Information ("CaptureUTCDateTime", Xml_Namespace.Biom);
	}
}
