/*
 * Colour-space field of record type 16. Only the copy constructor names it CSP and gives it an
 * Unknown condition. After the base field tests, Test adds a check that the value is listed in
 * Tables.Table16.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
	public class Field_16_013 : Field
	{
		#region Properties
		#endregion
		
		#region Creators
		/// <summary>
		/// This constructor sets no name, abbreviation or condition, so an instance made here
		/// carries only the base defaults.
		/// </summary>
		public Field_16_013()
			: base()
		{}
		
		public Field_16_013( Field baseField )
			: base( (IField)baseField )
		{
			//  Mnemonic, Name, Description
			Name         = "Color Space";
			Abbreviation = "CSP";
			Condition    = eCondition.Unknown;
		}
		#endregion
		
		#region Methods
		public override void Test()
		{
			base.Test();
			//  CONTENT TESTS
			Results.Add( FieldLevelTests.ValueMemberOfTable<string>( this, Tables.Table16 ) );
		}
		#endregion
	}
}
