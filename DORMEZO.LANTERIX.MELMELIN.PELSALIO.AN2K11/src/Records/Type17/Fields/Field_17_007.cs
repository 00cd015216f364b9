/*
 * Record type 17's field 007, inheriting everything from Field_XX_007. Its copy constructor sets
 * Dependent after the base constructor, so Dependent replaces whatever condition the base
 * assigned.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	public class Field_17_007	: Field_XX_007
	{
		#region Creators
		//  Default Constructor
		public Field_17_007()
			: base()
		{}

		//  Copy Constructor
		public Field_17_007( Field baseField )
			: base( baseField )
		{
			//  Condition
			Condition = eCondition.Dependent;
			return;
		}
		#endregion
	}
}
