/*
 * Describes the EDC item of field 362 in record type 9 as a mandatory value. Each member overrides
 * ValueDescriptions, so code holding the base type reads this item's format, value rule, mnemonic
 * and numbers without knowing the concrete class. The two constraint getters build a new object on
 * every read, so each caller gets its own instance.
 */
using System;
using System.Runtime.CompilerServices;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_09_362_EDC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // No extra byte values are supplied here, unlike the AlphabeticSpecial type used
                // by the EDE item of the same field.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Bounds are given as the strings "0" and "99", and the value type is
                // NonNegativeInteger. For example, 7 and 99 fall inside the inclusive range, while
                // 100 does not.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99"));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "EDC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "IDC Reference";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                // The EDE description of record type 9 also returns 362, so field and record
                // numbers alone don't single out this item; the mnemonic does.
                return 362;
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
