/*
 * Finger position code element with mnemonic PDF, allowed zero to nine times, whose value test
 * checks a fixed set of codes rather than a table lookup.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerprintImageMajorCasePrint
{
	public class Type13_FingerPositionCodeMajor : FingerPositionCodeBase
	{
		#region Constructors
		public Type13_FingerPositionCodeMajor()
		{
		}
		/// <summary>
		/// Passes 14 to the base, where Type13_FingerPositionCode passes 13.
		/// </summary>
		public Type13_FingerPositionCodeMajor(XElement root, uint recType) : base(root, recType, 14)
		{
			Mnemonic = "PDF";
			CardinalityMin = 0;
			CardinalityMax = 9;
		}
		#endregion

		#region Test Methods

		public override Result TestValue()
		{
			string name = this.TestNameFormat("Value");

			// Accepts 0 to 10, 16 and 17; for example 9 passes, while 11 through 15 fail.
			List<ValueRange> validValues = new List<ValueRange>
			{
				new ValueRange(0, 10),
				new ValueRange(16, 16),
				new ValueRange(17, 17)
			};

			string valueString = GetValueString();

			return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, valueString, validValues);
		}
		#endregion
	}
}
