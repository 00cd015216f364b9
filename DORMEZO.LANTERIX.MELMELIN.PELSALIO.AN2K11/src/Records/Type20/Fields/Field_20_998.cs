/*
 * Record type 20's field 998. It adds nothing to Field_XX_998, because both constructors only
 * forward to the base, which supplies naming, condition and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
	public class Field_20_998	: Field_XX_998
	{
		//  Common default constructor (recommended).
		public Field_20_998()
			: base()
		{}
		
		//  Common copy constructor (recommended).
		public Field_20_998( Field baseField )
			: base( baseField )
		{}
	}
}
