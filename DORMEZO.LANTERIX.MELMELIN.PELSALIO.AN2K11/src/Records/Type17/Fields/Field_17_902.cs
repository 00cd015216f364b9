/*
 * Binds the shared Field_XX_902 definition to type 17 records. It adds nothing beyond forwarding
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	public class Field_17_902 : Field_XX_902
	{
		#region ------ CONSTRUCTORS ------
		public Field_17_902() { }
		public Field_17_902(Field baseField) : base(baseField) { }
		#endregion
	}
}
