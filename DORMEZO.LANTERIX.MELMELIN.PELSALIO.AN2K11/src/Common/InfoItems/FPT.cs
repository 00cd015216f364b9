using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    /// <summary>
    /// Feature Point Type
    /// </summary>
    public class FPT : InformationItem
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public FPT()
        {
        }
        /// <summary>
        /// Constructor, accepting a base item upon which to build
        /// the extended/inherited derived item.
        /// </summary>
        /// <param name="item"></param>
        public FPT(IInformationItem item)
        {
            this.Mnemonic = "FPT";
            this.Description = "feature point type";
            this.Data = item.Data;
            this.Results = item.Results;
            this.ParentRecordType = item.ParentRecordType;
            this.ParentFieldNumber = item.ParentFieldNumber;
            // Always Mandatory, whatever condition the source item carried.
            this.Condition = eCondition.Mandatory;
        }
        #endregion Constructor(s)

        #region Test
        /// <summary>
        /// Run all inclusive tests
        /// </summary>
        public override void Test()
        {
            // The base tests run first, so their results come before the ones below.
            base.Test();
            this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            this.Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));

            // The value must be a single digit, 1 or 2.
            this.Results.Add(InformationItemLevelTests.ValueMemberOf(this, new uint[]{1,2}));
        }
        #endregion Test
    }
}
