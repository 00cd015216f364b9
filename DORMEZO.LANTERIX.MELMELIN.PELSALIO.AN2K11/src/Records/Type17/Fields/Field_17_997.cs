/*
 * Record type 17's field 997. It adds nothing to Field_XX_997, because both constructors only
 * forward to the base, which supplies naming, condition and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	public class Field_17_997 : Field_XX_997
	{
		//  Common default constructor (recommended).
		public Field_17_997()
			: base()
		{}

		//  Common copy constructor (recommended).
		public Field_17_997( Field baseField )
			: base( baseField )
		{}
	}
}
