/*
 * Type 10 form of the shared Field_XX_001 field; both constructors pass straight to that base
 * class and add nothing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
	public class Field_10_001 : Field_XX_001
	{
		public Field_10_001()
		{
		}

		public Field_10_001(Field baseField) : base(baseField)
		{
		}
	}
}
