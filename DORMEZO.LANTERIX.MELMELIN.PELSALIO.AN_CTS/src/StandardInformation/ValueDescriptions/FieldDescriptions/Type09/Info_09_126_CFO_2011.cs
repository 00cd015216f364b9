/*
 * Describes one part of field 126 of record type 9 as a mandatory two-digit value. The value is
 * typed PositiveInteger and must equal "27". Each getter returns a new object or a constant.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_126_CFO_2011 : ValueDescriptions
    {
        #region Properties
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Exactly two numeric characters: "27" fits, while "7" or "027" fail on length.
            get { return new CharacterConstraints.CharacterConstraints(2, 2, new Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Equals fixes the single accepted value: "28" passes the character check but fails
            // here. The false flag goes to Equals as given.
            get { return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new Equals("27", false)); }
        }

        /// <summary>
        /// Declares the return type as String where other descriptions here use string; both name
        /// the same type.
        /// </summary>
        public override String Mnemonic { get { return ("CFO"); } }
        public override String ContentDescription { get { return ("CBEFF format owner"); } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Field 126, shared with the CFT description.
        /// </summary>
        public override uint FieldNumber { get { return 126; } }
        public override uint RecordType { get { return 9; } }
        #endregion Properties
    }
}
