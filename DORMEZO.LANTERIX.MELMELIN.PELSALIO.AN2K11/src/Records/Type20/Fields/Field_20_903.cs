/*
 * Binds the shared Field_XX_903 definition to type 20 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
	public class Field_20_903 : Field_XX_903
	{
		#region ------ CONSTRUCTORS ------
		public Field_20_903() { }
		public Field_20_903(Field baseField) : base(baseField) { }
		#endregion
	}
}
