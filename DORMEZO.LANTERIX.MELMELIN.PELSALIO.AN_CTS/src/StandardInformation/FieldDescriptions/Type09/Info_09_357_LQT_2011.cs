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
    /// Describes subfield LQT of field 357 in record type 9. LQC and LQP share the same field and
    /// record numbers, so the mnemonic is the only property that tells these three apart.
    /// </summary>
    public class Info_09_357_LQT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Letters only, 4 to 10 characters long. A value must also pass the table lookup
                // in ValueConstraints, so any code added to the table must fit this length and
                // character rule.
                return new CharacterConstraints(4, 10, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value has to be an entry of the quality issue type table. A new code belongs
                // in that table, not here.
                return new ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2011.TableEfsCodesForQualityIssueTypes, true, true));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "LQT";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, unlike LQC and LQP in the same field.
                return eCondition.Mandatory;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Type";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                return 357;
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
