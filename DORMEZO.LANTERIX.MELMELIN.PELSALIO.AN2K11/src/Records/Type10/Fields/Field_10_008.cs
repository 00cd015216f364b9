/*
 * Binds the shared Field_XX_008 definition to type 10 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
	public class Field_10_008 : Field_XX_008
	{
		#region ------ CONSTRUCTORS ------
		public Field_10_008() { }
		public Field_10_008(Field baseField) : base(baseField) { }
		#endregion
	}
}
