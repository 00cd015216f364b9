/*
 * Record type 15's field 904. It adds nothing to Field_XX_904, because both constructors only
 * forward to the base, which supplies its naming, condition and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
	public class Field_15_904	: Field_XX_904
	{
		//  Common default constructor (recommended).
		public Field_15_904()
			: base()
		{}
		
		//  Common copy constructor (recommended).
		public Field_15_904( Field baseField )
			: base( baseField )
		{}
	}
}
