/*
 * Relabels a parsed information item as the mandatory "FIC" item. Test runs the base checks, then
 * appends alphanumeric, exact-length and table-membership results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
	public class FIC : InformationItem
	{
		#region ------ CONSTRUCTORS ------
		public FIC() { }

		/// <summary>
		/// Keeps the source item's data, result list and parent numbers, and gives it this class's
		/// mnemonic, description and condition.
		/// </summary>
		public FIC(IInformationItem item)
		{
			Mnemonic = "FIC";
			Description = "finger image code";
			Data = item.Data;
			Results = item.Results;
			ParentRecordType = item.ParentRecordType;
			ParentFieldNumber = item.ParentFieldNumber;
			Condition = eCondition.Mandatory;
		}
		#endregion

		#region ------ METHODS ------


		public override void Test()
		{
			base.Test();
			Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric));
			Results.Add(InformationItemLevelTests.CharCountEquals(this, 3));
			// Tables.Table9 supplies the permitted codes, so a three-character alphanumeric value
			// can still fail here if the table does not list it.
			Results.Add(InformationItemLevelTests.ValueMemberOfTable<string>(this, Tables.Table9));
		}
		#endregion
	}
}
