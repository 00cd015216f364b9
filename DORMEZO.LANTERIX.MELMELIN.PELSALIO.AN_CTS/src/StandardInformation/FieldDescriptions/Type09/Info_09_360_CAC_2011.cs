using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// Comment subfield of field 360, record type 9, built the same way as LQC and COC.
    /// </summary>
    public class Info_09_360_CAC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Unicode text of 1 to 1000 characters; a single character is the shortest value
                // that passes.
                return new CharacterConstraints(1, 1000, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque means no table or range applies, so any text that meets the character
                // rule is accepted.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "CAC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional: leaving it out is allowed, but an included value still has to meet the
                // length bounds.
                return eCondition.Optional;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Comment";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                return 360;
            }
        }

        public override UInt32 RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
