/*
 * Binds the shared Field_XX_903 definition to type 14 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_903 : Field_XX_903
	{
		#region ------ CONSTRUCTORS ------
		public Field_14_903() { }
		public Field_14_903(Field baseField) : base(baseField) { }
		#endregion
	}
}
