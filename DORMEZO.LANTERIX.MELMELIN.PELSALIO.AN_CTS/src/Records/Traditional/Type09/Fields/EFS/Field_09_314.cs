using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /*Field Title: Tonal Reversal
    Field Number: 09.314
    Field Mnemonic: TRV
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields 
    */
    public class Field_09_314 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_09_314() : base() { }

        /// <summary>
        /// Labels TRV only; no tests beyond the base class run, and the condition is Unknown.
        /// </summary>
        public Field_09_314(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Tonal Reversal";
            Mnemonic = "TRV";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
