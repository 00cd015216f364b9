using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /*Field Title: Feature Set Profile
    Field Number: 09.303
    Field Mnemonic: FSP
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields
    */
    public class Field_09_303 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_09_303() : base() { }

        /// <summary>
        /// Labels FSP only; no tests beyond the base class run, and the condition is Unknown.
        /// </summary>
        public Field_09_303(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Feature Set Profile";
            Mnemonic = "FSP";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
