/*
 * Relabels a parsed information item as the mandatory "BVC" item. Test runs the base checks first,
 * then appends a numeric-character result and a length result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
	public class BVC : InformationItem
	{
		#region ------ CONSTRUCTORS ------
		public BVC() { }

		/// <summary>
		/// Carries over the source item's data, result list and parent record and field numbers.
		/// Only the mnemonic, description and condition are set here.
		/// </summary>
		public BVC(IInformationItem item)
		{
			Mnemonic = "BVC";
			Description = "bottom vertical coordinate value";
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
			Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
			// Allows one to five characters: "7" and "12345" meet the count, "123456" does not.
			Results.Add(InformationItemLevelTests.CharCountRange(this, 1,5));
		}
		#endregion
	}
}
