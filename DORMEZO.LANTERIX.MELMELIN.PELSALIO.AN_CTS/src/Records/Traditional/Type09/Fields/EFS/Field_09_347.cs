using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /*Field Title: No Incipient ridges Present
    Field Number: 09.347
    Field Mnemonic: NINR
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	This field states that no incipient ridges are present in the record this field is associated 
        with (in this case, a type-9 record) */

    public class Field_09_347 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization.
        /// </summary>
        public Field_09_347() : base() { }

        /// <summary>
        /// Only describes the NINR field; no content, shape or count tests are added, and the
        /// condition stays Unknown.
        /// </summary>
        public Field_09_347(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "No Incipient Ridges Present";
            Mnemonic = "NINR";
            CondCode = eCondition.Unknown;
        }

        #endregion Constructors
    }
}
