/*
 * Binds the shared Field_XX_002 definition to type 99 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
	public class Field_99_002 : Field_XX_002
	{
		#region --- CONSTRUCTORS ---
		public Field_99_002() { }
		public Field_99_002(Field baseField) : base(baseField) { }
		#endregion
	}
}
