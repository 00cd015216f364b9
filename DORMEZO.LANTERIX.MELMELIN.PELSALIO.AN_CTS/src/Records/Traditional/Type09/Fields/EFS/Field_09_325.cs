using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /*Field Title: No Cores Present
    Field Number: 09.325
    Field Mnemonic: NCOR
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields 
    */
    public class Field_09_325 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_09_325() : base() { }

        /// <summary>
        /// Labels NCOR only; no tests beyond the base class run, and the condition is Unknown.
        /// </summary>
        public Field_09_325(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "No Cores Present";
            Mnemonic = "NCOR";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
