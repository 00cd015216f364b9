/*
 * Record type 14's field 008, which keeps all of Field_XX_008's behaviour. Its copy constructor
 * sets Dependent after the base constructor runs, so Dependent replaces any condition the base
 * assigned.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_008	: Field_XX_008
	{
		#region Creators
		//  Default Constructor
		public Field_14_008()
			: base()
		{}

		//  Copy Constructor
		public Field_14_008( Field baseField )
			: base( baseField )
		{
			//  Condition
			Condition = eCondition.Dependent;
			return;
		}
		#endregion
	}
}
