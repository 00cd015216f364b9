/*
 * Checks a pipe-separated integer list field of a Type-10 record. Test runs the base checks and
 * then appends two results: the list must hold 1 to 3 entries, and a rule covering the value 1
 * together with other values. The rule splits the field once and builds a CSV copy only for the
 * description text. It sets two flags by running the Equals test against "1" with its second
 * constructor argument false and then true, and reports Error only when both flags are set.
 */
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Collections.Generic;
using System.Linq;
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
	[XmlInclude( typeof( Info_10_049_LPSL_2013 ) )]
	public class InfoItem_10_049_LPSL_An2013 : InformationItem
	{
		#region CONSTRUCTORS

		public InfoItem_10_049_LPSL_An2013()
		{
		}

		public InfoItem_10_049_LPSL_An2013( IInformationItem baseInfoItem )
			: base( baseInfoItem, new Info_10_049_LPSL_2013() )
		{
		}

		#endregion CONSTRUCTORS

		#region OVERRIDE INFORMATION ITEM METHODS

		public override ValueDescriptions ValueDescriptions => new Info_10_049_LPSL_2013();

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
			// The field is split on '|' and the entry count is checked against the range 1 to 3.
			return ValueContainerTester.TestListCount( this, new InclusiveRange( "1", "3", false, false ), '|' );
		}

		private Result TestValueDependent()
		{
			string testName = TestNameFormat( "Value-Dependent", null );
			string fieldValue = GetValueString( false );
			List<string> subFieldArray = CsvFormat.GetListFromString( fieldValue, '|', true );
			string sSubFieldArray = CsvFormat.GetCsvFromList( subFieldArray, true );
			// An empty CSV copy is shown as "No values present", so the description always names
			// what was examined.
			string testDesc =
				$"If the value 1 appears in the list of values present ({( sSubFieldArray == string.Empty ? "No values present" : sSubFieldArray )}), then no other values shall be present.";

			// The test name and description passed here are empty because this Equals result is
			// read only for its Results value and is never reported.
			bool hasOne = subFieldArray.ToList().Any( val =>
				new Equals( val, false ).ValidValue( string.Empty, "1", eValueType.Integer, string.Empty ).Results ==
				eResult.Ok );
			// This uses the same comparison against "1", but with the constructor flag set to
			// true.
			bool hasOther = subFieldArray.ToList().Any( val =>
				new Equals( val, true ).ValidValue( string.Empty, "1", eValueType.Integer, string.Empty ).Results ==
				eResult.Ok );
			// An empty list leaves both flags false and passes. A list that sets only one of the
			// two flags also passes.
			eResult testResult = hasOne && hasOther ? eResult.Error : eResult.Ok;

			return new Result( eLevel.L1, testName, testResult, testDesc );
		}

		#endregion OTHER LOCAL TEST METHODS
	}
}
