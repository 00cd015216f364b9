/*
 * Type 17 form of the shared Field_XX_004 field; both constructors pass straight to that base
 * class and add nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	public class Field_17_004 : Field_XX_004
	{
		public Field_17_004()
		{
		}

		public Field_17_004(Field baseField) : base(baseField)
		{
		}
	}
}
