/*
 * Gives Type 10 its own ImageHashValue type. Both constructors pass straight to ImageHashValueBase
 * and add no settings.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageHashValue
{
	public class Type10_ImageHashValue : ImageHashValueBase
	{
		#region Constructors
		public Type10_ImageHashValue()
		{
		}

		public Type10_ImageHashValue(XElement root, uint recType) :
			base(root, recType)
		{
		}
		#endregion
	}
}
