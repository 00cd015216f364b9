/*
 * Describes another part of field 126 of record type 9 as a mandatory three-digit value. The value
 * is typed PositiveInteger and held to an inclusive range from "513" to "515". Each getter returns
 * a fresh object or a constant.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_126_CFT_2011 : ValueDescriptions
    {
        #region Properties
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Exactly three numeric characters: "514" fits, while "0513" fails on length.
            get { return new CharacterConstraints.CharacterConstraints(3, 3, new Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Only "513", "514" and "515" pass both checks; "516" is three digits but lies outside
            // the range.
            get { return new ValueConstraints.ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("513", "515", false, false)); }
        }

        public override String Mnemonic { get { return ("CFT"); } }
        public override String ContentDescription { get { return ("CBEFF format type"); } }
        /// <summary>
        /// Mandatory, like the CFO part of the same field.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Field 126, shared with the CFO description.
        /// </summary>
        public override uint FieldNumber { get { return 126; } }
        public override uint RecordType { get { return 9; } }
        #endregion Properties
    }
}
