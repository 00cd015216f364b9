/*
 * Binds the shared Field_XX_001 definition to type 9 records. Both constructors only forward to
 * it, so it supplies every name and check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
	public class Field_09_001 : Field_XX_001
	{
		#region ------ CONSTRUCTORS ------
		public Field_09_001() { }
		public Field_09_001(Field baseField) : base(baseField) { }
		#endregion
	}
}
