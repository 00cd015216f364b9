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
    /// Type-of-correspondence subfield of field 361, record type 9.
    /// </summary>
    public class Info_09_361_TOC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two letters. Every code in the referenced table must fit this rule, or
                // that code could never pass the character check.
                return new CharacterConstraints(1, 2, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must appear in the table of corresponding point and feature type
                // codes. It is a String table, matching eValueType.String.
                return new ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2011.TableEfsCodesForTypesOfCorrespondingPointsAndFeatures, true, true));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "TOC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, unlike CFN, FOC, CXC and CYC, which are Dependent.
                return eCondition.Mandatory;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Type of Correspondence";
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
