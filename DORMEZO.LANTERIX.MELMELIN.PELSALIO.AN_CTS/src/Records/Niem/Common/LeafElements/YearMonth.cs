/*
 * Leaf element named YearMonth in the Nc namespace. It adds only its static Info and relies on
 * LeafElement both for construction from the XML node and for Refine.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements
{
	public class YearMonth : LeafElement
	{
		public YearMonth ()
		{
		}

		public YearMonth (XmlNode root, uint recType)
			: base (root, recType)
		{
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("YearMonth", Xml_Namespace.Nc);
	}
}
