using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric
{
	public class QVU : InformationItem
	{
		private static readonly uint[] ListOfQualityValues = System.Linq.Enumerable.Range(0, 101).Select(v => (uint)v).Concat(new uint[] { 254, 255 }).ToArray();

		public QVU()
			: base()
		{
		}

		public QVU( IInformationItem item )
		{
			Mnemonic              = "QVU";
			Description           = "quality value";
			Data                  = item.Data;
			Results               = item.Results;
			ParentRecordType      = item.ParentRecordType;
			ParentFieldNumber     = item.ParentFieldNumber;
			Condition = eCondition.Mandatory;
		}

		public override void Test()
		{
			base.Test();
			// 0 to 100, or 254 (not computed) or 255 (computation failed).
			Results.Add( InformationItemLevelTests.CharType     ( this, eCharType.Numeric, null ) );
			Results.Add( InformationItemLevelTests.CharCountRange( this, 1, 3 ) );
			Results.Add( InformationItemLevelTests.ValueMemberOf( this, ListOfQualityValues ) );
		}
	}
}
