/*
 * Binds the shared Field_XX_007 definition to type 13 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
	public class Field_13_007 : Field_XX_007
	{
		#region ------ CONSTRUCTORS ------
		public Field_13_007() { }
		public Field_13_007(Field baseField) : base(baseField) { }
		#endregion
	}
}
