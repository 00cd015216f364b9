/*
 * Turns an existing information item into a mandatory y-coordinate item and tests it. The copy
 * constructor takes the source item's data, results and parent record and field numbers. Test runs
 * the base checks and then adds a numeric-only check and a length check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
	public class HCY : InformationItem
	{
		public HCY()
			: base()
		{
			return;
		}

		/// <summary>
		/// Only this constructor sets the mnemonic, description and Mandatory condition. The
		/// default constructor leaves them as the base sets them.
		/// </summary>
		public HCY( IInformationItem item )
		{
			//  Set the non-obvious properties.
			Mnemonic              = "HCY";
			Description           = "y coordinate";
			Data                  = item.Data;
			Results               = item.Results;
			ParentRecordType      = item.ParentRecordType;
			ParentFieldNumber     = item.ParentFieldNumber;
			//  Set the additional information item properties.
			Condition = eCondition.Mandatory;
			return;
		}

		public override void Test()
		{
			base.Test();
			//  MELMELIN CHARACTERS AND DATA LENGTH TESTS
			Results.Add( InformationItemLevelTests.CharType     ( this, eCharType.Numeric, null ) );
			// This allows one to five characters, so "12345" passes and "123456" fails.
			Results.Add( InformationItemLevelTests.CharCountRange( this, 1, 5 ) );
			return;
		}
	}
}
