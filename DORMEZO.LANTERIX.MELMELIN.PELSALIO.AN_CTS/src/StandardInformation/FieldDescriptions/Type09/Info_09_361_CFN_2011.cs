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
    /// Corresponding field number subfield of field 361, record type 9.
    /// </summary>
    public class Info_09_361_CFN_2011 : ValueDescriptions
{
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum length are both 3, so the value is always exactly three
                // digits. A two-digit value fails on length, whatever the table holds.
                return new CharacterConstraints(3, 3, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This table is typed UInt32 to match PositiveInteger, unlike the String tables
                // used by TOC and EDE. The generic argument and the value type have to change
                // together.
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOfTable<UInt32>(AnsiPelsalioTables2011.TableEfsCodesForFieldNumbersUsedForCorrespondingFeatures, true, true));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "CFN";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Dependent rather than Mandatory or Optional, the same condition as FOC, CXC and
                // CYC.
                return eCondition.Dependent;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Corresponding Field Number";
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
