/*
 * Time-index field of record type 20. Only the copy constructor names it TIX with an Unknown
 * condition, and with no Test override its testing is the base Field's.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
	public class Field_20_019 : Field
	{
		public Field_20_019()
			: base()
		{}

		public Field_20_019( Field baseField )
			: base( (IField)baseField )
		{
			//  Mnemonic, Name, Description
			Name = "Time Index";
			Abbreviation = "TIX";
			Condition    = eCondition.Unknown;
		}
	}
}
