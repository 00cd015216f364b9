using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric
{
	public class QAV : InformationItem
	{
		public QAV()
			: base()
		{
		}

		public QAV( IInformationItem item )
		{
			Mnemonic              = "QAV";
			Description           = "algorithm vendor identification";
			Data                  = item.Data;
			Results               = item.Results;
			ParentRecordType      = item.ParentRecordType;
			ParentFieldNumber     = item.ParentFieldNumber;
			Condition = eCondition.Mandatory;
		}

		public override void Test()
		{
			base.Test();
			// Four hexadecimal digits, 0000 to FFFF.
			Results.Add( InformationItemLevelTests.CharType     ( this, eCharType.Hex, null ) );
			Results.Add( InformationItemLevelTests.CharCountEquals( this, 4 ) );
		}
	}
}
