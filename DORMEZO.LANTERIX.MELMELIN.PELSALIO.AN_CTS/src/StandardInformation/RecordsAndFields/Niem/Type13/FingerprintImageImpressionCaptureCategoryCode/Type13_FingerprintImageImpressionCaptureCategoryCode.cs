/*
 * Impression capture category code for type 13 records; its only added behavior is a value test
 * against a fixed set of allowed numbers.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageImpressionCaptureCategoryCode
{
	public class Type13_FingerprintImageImpressionCaptureCategoryCode : FingerprintImageImpressionCaptureCategoryCodeBase
	{
		#region Constructors
		public Type13_FingerprintImageImpressionCaptureCategoryCode()
		{
		}
		public Type13_FingerprintImageImpressionCaptureCategoryCode(XElement root, uint recType) : base(root, recType)
		{
		}
		#endregion

		#region Test Methods

		public override Result TestValue()
		{
			string name = this.TestNameFormat("Value");
			string valueString = GetValueString();

			// Allowed values are 4 to 7, 12 to 15, 28, 29 and 32 to 39; for example 13 passes,
			// while 8, 30 and 40 fall in no range.
			List<ValueRange> valueRanges = new List<ValueRange>
			{
				new ValueRange(4, 7),
				new ValueRange(12, 15),
				new ValueRange(28, 28),
				new ValueRange(29, 29),
				new ValueRange(32, 39)
			};

			// A value outside every range is reported at level L1 under the formatted test name.
			return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, valueString, valueRanges);
		}

		#endregion
	}
}
