using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric
{
	public class QAP : InformationItem
	{
		public QAP()
			: base()
		{
		}

		public QAP( IInformationItem item )
		{
			Mnemonic              = "QAP";
			Description           = "quality algorithm product identification";
			Data                  = item.Data;
			Results               = item.Results;
			ParentRecordType      = item.ParentRecordType;
			ParentFieldNumber     = item.ParentFieldNumber;
			Condition = eCondition.Mandatory;
		}

		public override void Test()
		{
			base.Test();
			Results.Add( InformationItemLevelTests.CharType     ( this, eCharType.Numeric, null ) );
			Results.Add( InformationItemLevelTests.CharCountRange( this, 1, 5 ) );
			Results.Add( InformationItemLevelTests.ValueRangeInclusive( this, 1u, 65535u ) );
		}
	}
}
