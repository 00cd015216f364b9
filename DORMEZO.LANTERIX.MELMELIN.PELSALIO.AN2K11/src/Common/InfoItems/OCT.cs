/*
 * Wraps a generic information item as a mandatory occlusion-type item. The constructor copies the
 * item's data, results and parent numbers, and it keeps the caller's set of accepted values. Test
 * runs the base checks first and then adds three results for character type, length and set
 * membership.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems
{
    public class OCT : InformationItem
    {
        #region constructors

        /// <summary>
        /// With this constructor, Valid stays null until something sets it.
        /// </summary>
        public OCT ()
        {
        }

        /// <summary>
        /// The allowed values come from the caller, so each field using OCT decides its own set.
        /// The value must always be exactly one alphabetic character.
        /// </summary>
        public OCT (IInformationItem item, string[] valid)
        {
            Mnemonic = "OCT";
            Description = "occlusion type";
            Data = item.Data;
            // This assigns the item's own Results list, so the results that Test adds land in the
            // list the original item already held.
            Results = item.Results;
            ParentRecordType = item.ParentRecordType;
            ParentFieldNumber = item.ParentFieldNumber;

            Condition = eCondition.Mandatory;

            // Arrays are reference types, so later changes to the caller's array change what Test
            // accepts.
            Valid = valid;
        }

        #endregion

        #region properties

        public string[] Valid { get; set; }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();
            Results.Add (InformationItemLevelTests.CharType (this, eCharType.Alpha));
            Results.Add (InformationItemLevelTests.CharCountEquals (this, 1));
            Results.Add (InformationItemLevelTests.ValueMemberOf (this, Valid));
        }

        #endregion
    }
}
