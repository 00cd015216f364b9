using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    /// <summary>
    /// Specifies the position of a missing finger, a finger whose impression is of such poor quality that the system is unable to encode it, or a finger that should not have an impression taken due to the existence of some injury.
    /// </summary>
    public class FRAP : InformationItem
    {
        public FRAP() : base() { }

        /// <summary>
        /// Shares the source item's Data and Results list, so results added by Test land in the
        /// same list the source holds.
        /// </summary>
        public FRAP(InformationItem item, List<uint> valid)
        {
            //Inherited
            Mnemonic = "FRAP";
            Description = "friction ridge amputated or bandaged position";
            Data = item.Data;
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;
            Condition = eCondition.Mandatory;

            //Unique
            Valid = valid;
        }

        #region Properties

        /// <summary>
        /// List of valid values to test against
        /// </summary>
        public List<uint> Valid { get; set; }
        #endregion

        public override void Test()
        {
            base.Test();

            Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
            // One or two digits, so positions run at most to 99 before the membership test narrows
            // them.
            Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
            // Fails when the value is absent from Valid; an empty Valid list rejects every value.
            Results.Add(InformationItemLevelTests.ValueMemberOf(this, Valid.ToArray()));
        }
    }
}
