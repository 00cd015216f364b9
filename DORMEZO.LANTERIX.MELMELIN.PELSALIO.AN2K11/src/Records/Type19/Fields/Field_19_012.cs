/*
 * Bits-per-pixel field of record type 19. Only the copy constructor names it BPX with an Unknown
 * condition, and the default constructor leaves these unset. After the base tests, Test adds a
 * check that the value lies within the range 8 to 99.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
	public class Field_19_012 : Field
	{
		#region Creators
		//  Default Constructor
		public Field_19_012()
			: base()
		{
			return;
		}

		//  Copy Constructor
		public Field_19_012( Field baseField )
			: base( (IField)baseField )
		{
			//  Mnemonic, Name, Description
			Name         = "Bits Per Pixel";
			Abbreviation = "BPX";
			Condition    = eCondition.Unknown;
			return;
		}
		#endregion
	
		#region Methods
		public override void Test()
		{
			base.Test();
			//  CONTENT TESTS
			Results.Add( FieldLevelTests.ValueInclusiveRange( this, 8, 99, false ) );
			return;
		}
		#endregion
	}
}
