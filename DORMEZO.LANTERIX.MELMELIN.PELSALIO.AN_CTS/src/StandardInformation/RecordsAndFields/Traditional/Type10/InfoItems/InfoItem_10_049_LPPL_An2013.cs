/*
 * Checks a pipe-separated integer list field of a Type-10 record. Test runs the base checks first
 * and then appends two local results: a count check and a rule that at most one entry is any of 8
 * through 12. The value rule splits the field once and builds a CSV copy only for the description
 * text. It then counts matches for each candidate value in turn and stops at the second match.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.InfoItems
{
	[XmlInclude( typeof( Info_10_049_LPPL_2013 ) )]
	public class InfoItem_10_049_LPPL_An2013 : InformationItem
	{
		#region CONSTRUCTORS

		public InfoItem_10_049_LPPL_An2013()
		{
		}

		public InfoItem_10_049_LPPL_An2013( IInformationItem baseInfoItem )
			: base( baseInfoItem, new Info_10_049_LPPL_2013() )
		{
		}

		#endregion CONSTRUCTORS

		#region OVERRIDE INFORMATION ITEM METHODS

		public override ValueDescriptions ValueDescriptions => new Info_10_049_LPPL_2013();

		/// <summary>
		/// The base checks must run first; the two local results are appended after whatever they
		/// added.
		/// </summary>
		public override void Test()
		{
			base.Test();

			Results.Add( TestListCount() );
			Results.Add( TestValueDependent() );
		}

		#endregion OVERRIDE INFORMATION ITEM METHODS

		#region OTHER LOCAL TEST METHODS

		private Result TestListCount()
		{
			// The field is split on '|' and the number of entries is checked against the range 1
			// to 13.
			return ValueContainerTester.TestListCount( this, new InclusiveRange( "1", "13", false, false ), '|' );
		}

		private Result TestValueDependent()
		{
			string testName = TestNameFormat( "Value-Dependent", null );
			string fieldValue = GetValueString( false );
			List<string> subFieldArray = CsvFormat.GetListFromString( fieldValue, '|', true );
			// The CSV copy appears only in the description; an empty one becomes "No values
			// present".
			string sSubFieldArray = CsvFormat.GetCsvFromList( subFieldArray, true );
			string testDesc =
				$"Only one of the values (8,9,10,11,12) may appear in the list of values present ({( sSubFieldArray == string.Empty ? "No values present" : sSubFieldArray )}).";
			eResult testResult = eResult.Ok;
			int matchCount = 0;
			// matchCount accumulates across candidates, so "8|9" reaches 2 at i = 9 and fails.
			// "8|8" already reaches 2 at i = 8, so a repeated value fails as well.
			for ( uint i = 8; i <= 12; i++ )
			{
				// This counts the entries that the integer Equals test accepts for candidate i.
				// The test's own result is read only for its Results value.
				matchCount += subFieldArray.FindAll( val =>
					new Equals( val, false ).ValidValue( testName, i.ToString( CultureInfo.InvariantCulture ), eValueType.Integer,
						testDesc ).Results == eResult.Ok ).Count;
				if ( matchCount > 1 )
				{
					testResult = eResult.Error;
					break;
				}
			}

			// With no entries, or none in 8 to 12, matchCount stays 0 and the result is Ok.
			return new Result( eLevel.L1, testName, testResult, testDesc );
		}

		#endregion OTHER LOCAL TEST METHODS
	}
}
