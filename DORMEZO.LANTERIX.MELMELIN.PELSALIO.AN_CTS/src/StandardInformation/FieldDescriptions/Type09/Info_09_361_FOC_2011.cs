using System;
using System.Runtime.CompilerServices;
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
    /// Corresponding field occurrence subfield of field 361, record type 9.
    /// </summary>
    public class Info_09_361_FOC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to three digits, so 999 is the largest value that can be written.
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The lower bound is 1, so "0" or "000" meets the character rule but fails the
                // range. "1" and "999" both pass.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "999"));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "FOC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Dependent, like CFN, CXC and CYC.
                return eCondition.Dependent;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Corresponding Field Occurrence";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                return 361;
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
