/*
 * NOP turns a generic information item into a typed "number of points" item. It copies the source
 * item's data, results and parent location, then makes the item mandatory. Test then appends three
 * checks: numeric characters, a length of one or two characters, and a value between MinValue and
 * MaxValue inclusive.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.Validator;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems
{
    /// <summary>
    /// The NOP class represents the number of points Information Item within an Ansi/Pelsalio record
    /// 
    /// </summary>
    public class NOP : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem
    {
        #region Baggage

        /// <summary>
        /// Inclusive bounds used by the value-range check in Test. With the no-arg constructor both
        /// stay at the uint default of 0, so only a value of 0 could pass that check unless the
        /// bounds are set.
        /// </summary>
        private uint _MinValue;
        private uint _MaxValue;

        #endregion Baggage

        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        public NOP() : base()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="minVal"></param>
        /// <param name="maxVal"></param>
        public NOP(InformationItem item, uint minVal = 2, uint maxVal = 99) : base()
        {
            // The identity values are fixed here and do not come from the source item, so every
            // NOP reports the same mnemonic and description.
            Mnemonic = "NOP";
            ContentDescription = "number of points";
            // Taking over the source item's data, results and parent record and field lets the new
            // NOP stand in the same slot of a subfield's item list.
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            // Mandatory no matter what condition the source item carried.
            CondCode = eCondition.Mandatory;

            // Defaults are 2 and 99. The character-count check allows at most two characters, so a
            // MaxValue above 99 could never be reached by a passing value.
            MinValue = minVal;
            MaxValue = maxVal;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// 
        /// </summary>
        public uint MinValue
        {
            get { return _MinValue; }
            set { _MinValue = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public uint MaxValue
        {
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }

        #endregion Properties


        #region Test

        /// <summary>
        /// 
        /// </summary>
        public override void Test()
        {
            // Base tests run first, then the three checks below are appended in a fixed order.
            base.Test();
            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
            // Inclusive bounds: with the defaults, "1" fails, while "2" and "99" pass.
            Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, MinValue, MaxValue));
        }

        #endregion Test
    }
}
