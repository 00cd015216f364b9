/*
 * Finger position code element built from XML. The caller supplies the mnemonic, the element
 * allows one to six occurrences, and its value test looks the value up in the finger position code
 * table.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FingerImpressionImage
{
	public class Type13_FingerPositionCode : FingerPositionCodeBase
	{
		#region Constructors
		public Type13_FingerPositionCode()
		{
		}
		public Type13_FingerPositionCode(XElement root, uint recType, string mnem) : base(root, recType, 13)
		{
			Mnemonic = mnem;
			CardinalityMin = 1;
			CardinalityMax = 6;
		}
		#endregion

		#region Test Methods

		public override Result TestValue()
		{
			string name = this.TestNameFormat("Value");
			// A value missing from the 2011 finger position table fails this test; the result is
			// named by passing "Value" through TestNameFormat.
			return ValueElementTests.TestValueInTable(this, name, AnsiPelsalioTables2011.TableFingerPositionCodes);
		}
		#endregion
	}
}
