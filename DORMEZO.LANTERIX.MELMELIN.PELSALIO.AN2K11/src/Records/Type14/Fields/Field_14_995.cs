/*
 * Type 14 form of the shared Field_XX_995 field; both constructors pass straight to that base
 * class and add nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_995 : Field_XX_995
	{
		public Field_14_995()
		{
		}

		public Field_14_995(Field baseField) : base(baseField)
		{
		}
	}
}
