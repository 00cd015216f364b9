/*
 * Leaf element named MeasurePointValue in the Nc namespace. The node constructor defers to
 * LeafElement, and Refine is overridden empty and sealed, so neither this class nor any subclass
 * builds sub-elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements
{
	public class MeasurePointValue : LeafElement
	{
		public MeasurePointValue ()
		{
		}

		public MeasurePointValue (XmlNode root, uint recType)
			: base (root, recType)
		{
		}

		public sealed override void Refine ()
		{
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("MeasurePointValue", Xml_Namespace.Nc);
	}
}
