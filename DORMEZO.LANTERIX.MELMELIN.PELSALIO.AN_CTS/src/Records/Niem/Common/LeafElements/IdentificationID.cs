/*
 * Leaf element named IdentificationID in the Nc namespace. The Refine methods of
 * SourceImageSegmentIdentificationBase and CaptureDeviceIdentificationBase create one for each
 * matching child node, and its empty Refine override builds no sub-elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements
{
	public class IdentificationID : LeafElement
	{
		public IdentificationID ()
		{
		}

		public IdentificationID (XmlNode root, uint recType)
			: base (root, recType)
		{
		}

		public override void Refine ()
		{
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("IdentificationID", Xml_Namespace.Nc);
	}
}
