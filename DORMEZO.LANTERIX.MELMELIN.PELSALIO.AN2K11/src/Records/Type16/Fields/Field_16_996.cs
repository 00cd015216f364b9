/*
 * Binds the shared Field_XX_996 definition to type 16 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
	public class Field_16_996 : Field_XX_996
	{
		#region ------ CONSTRUCTORS ------
		public Field_16_996() { }
		public Field_16_996(Field baseField) : base(baseField) { }
		#endregion
	}
}
