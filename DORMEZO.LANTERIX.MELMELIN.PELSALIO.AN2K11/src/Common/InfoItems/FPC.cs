/*
 * Wraps a generic information item as a mandatory "FPC" item and runs its content checks. The
 * wrapping constructor takes the source item's data, result list and parent record and field
 * numbers, then labels the item. Test runs the base checks first, then appends two more results to
 * the same Results list: a character-class check with an extra set of allowed bytes, and a length
 * check of 3 to 5 characters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    /// <summary>
    /// Feature Point Code
    /// </summary>
    public class FPC : InformationItem
    {
        #region Constructor(s)
        /// <summary>
		/// Standard/Normal constructor
		/// </summary>
		public FPC()
        {
        }
        /// <summary>
        /// Constructor, accepting a base item upon which to build
        /// the extended/inherited derived item.
        /// </summary>
        /// <param name="item"></param>
        public FPC(IInformationItem item)
        {
            this.Mnemonic = "FPC";
            this.Description = "feature point code";
            // Data and Results are assigned from the source item, so results added by Test go to
            // whatever list that item's Results refers to.
            this.Data = item.Data;
            this.Results = item.Results;
            this.ParentRecordType = item.ParentRecordType;
            this.ParentFieldNumber = item.ParentFieldNumber;
            // Set unconditionally, whatever condition the source item carried.
            this.Condition = eCondition.Mandatory;
        }
        #endregion Constructor(s)

        #region Test
        /// <summary>
        /// Run all inclusive tests
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Builds the extra allowed bytes passed to the Numeric character-type check: the
            // values produced for the range 97 to 122, plus the '.' byte added next.
            List<byte> ls = ListUtilities.GetListFromRange<byte>(97, 122);
            ls.Add((byte)'.');
            this.Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, ls.ToArray()));
            // Adds its result after the character check, so the results stay in the order base,
            // character type, length.
            this.Results.Add(InformationItemLevelTests.CharCountRange(this, 3, 5));
        }
        #endregion Test
    }
}
