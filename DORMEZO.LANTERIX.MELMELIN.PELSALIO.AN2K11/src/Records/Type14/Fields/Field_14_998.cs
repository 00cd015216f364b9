/*
 * Record type 14's field 998. It adds nothing to Field_XX_998, because both constructors just pass
 * through, so naming, condition and tests come from the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_998	: Field_XX_998
	{
		//  Common default constructor (recommended).
		public Field_14_998()
			: base()
		{}
		
		//  Common copy constructor (recommended).
		public Field_14_998( Field baseField )
			: base( baseField )
		{}
	}
}
