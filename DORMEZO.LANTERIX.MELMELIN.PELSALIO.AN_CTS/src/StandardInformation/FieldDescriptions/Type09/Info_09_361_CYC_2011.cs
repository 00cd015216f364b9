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
    /// Corresponding Y coordinate subfield of field 361, record type 9, mirroring CXC.
    /// </summary>
    public class Info_09_361_CYC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to five digits. Changing this without changing CXC would make the X and Y
                // limits differ.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Values 0 to 99999, so "0" and "99999" both pass. A six-digit "100000" is already
                // too long for the character rule.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999"));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "CYC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Dependent, the same condition as CXC.
                return eCondition.Dependent;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Corresponding Y Coordinate";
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
