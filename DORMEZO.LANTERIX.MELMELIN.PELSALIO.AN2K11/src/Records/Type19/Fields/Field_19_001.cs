/*
 * Record type 19's field 001. It adds nothing to Field_XX_001, because both constructors only
 * forward to the base, which supplies naming, condition and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
	public class Field_19_001	: Field_XX_001
	{
		//  Common default constructor (recommended).
		public Field_19_001()
			: base()
		{}
		
		//  Common copy constructor (recommended).
		public Field_19_001( Field baseField )
			: base( baseField )
		{}
	}
}
