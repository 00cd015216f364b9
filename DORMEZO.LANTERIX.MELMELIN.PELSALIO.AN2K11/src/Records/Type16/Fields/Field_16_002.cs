/*
 * Record type 16's field 002. It adds nothing to Field_XX_002, because both constructors only
 * forward to the base, which supplies naming, condition and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
	public class Field_16_002	: Field_XX_002
	{
		//  Common default constructor (recommended).
		public Field_16_002()
			: base()
		{}

		//  Common copy constructor (recommended).
		public Field_16_002( Field baseField )
			: base( baseField )
		{}
	}
}
