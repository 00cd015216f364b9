/*
 * Leaf element named Date in the Nc namespace. Its node constructor leaves all work to
 * LeafElement, and the empty Refine override means it builds no sub-elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements
{
	public class Date : LeafElement
	{
		public Date ()
		{
		}

		public Date (XmlNode root, uint recType)
			: base (root, recType)
		{
		}

		public override void Refine ()
		{
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static Xml_Information Info = new Xml_Information ("Date", Xml_Namespace.Nc);
	}
}
