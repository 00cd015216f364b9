/*
 * Leaf element named DateTime in the Nc namespace. Unlike Date it keeps LeafElement's Refine, and
 * CaptureUTCDateTimeBase creates one for each matching child node.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements
{
	public class DateTime : LeafElement
	{
		public DateTime ()
		{
		}

		public DateTime (XmlNode root, uint recType)
			: base (root, recType)
		{
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("DateTime", Xml_Namespace.Nc);
	}
}
