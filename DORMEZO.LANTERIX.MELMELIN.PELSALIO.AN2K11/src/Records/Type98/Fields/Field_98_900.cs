/*
 * Audit-log field of record type 98. Only the copy constructor names it ALF with an Unknown
 * condition, and with no Test override its testing is the base Field's.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
	public class Field_98_900 : Field
	{
		public Field_98_900()
			: base()
		{}

		public Field_98_900( Field baseField )
			: base( (IField)baseField )
		{
			//  Mnemonic, Name, Description
			Name        = "Audit Log";
			Abbreviation = "ALF";
			Condition    = eCondition.Unknown;
		}
	}
}
