using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Info_18_010_SCT_2011 Class. Provides value description information for the Sample Cellular Type (SCT), Type-18, Field-10 field.
    /// </summary>
    public class Info_18_010_SCT_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        /// <returns>Returns the character format for this field.</returns>
        public override CharacterConstraints CharFormat
        {
            // One or two digits are allowed, so a code of 100 or more fails the format check
            // before the table lookup runs.
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // The cellular type must always be given.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Sample Cellular Type"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 10; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "SCT"; }
        }

        /// <summary>
        /// RecordType
        /// </summary>
        public override uint RecordType
        {
            get { return 18; }
        }

        /// <summary>
        /// ValueConstraints
        /// </summary>
        /// <returns>Returns the value constraints for this field.</returns>
        public override ValueConstraints ValueConstraints
        {
            // The value must be a code in the 2011 cellular type table. Both true flags are passed
            // through to MemberOfTable unchanged.
            get { return new ValueConstraints(eValueType.Integer, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableDnaSampleCellularTypes, true, true)); }
        }
    }

    /// <summary>
    /// This class keeps every 2011 rule and changes only the table used for the lookup, so edits to
    /// the 2011 length or condition also apply here.
    /// </summary>
    public class Info_18_010_SCT_2013 : Info_18_010_SCT_2011
    {
        /// <summary>
        /// ValueConstraints
        /// </summary>
        /// <returns>Returns the value constraints for this field.</returns>
        public override ValueConstraints ValueConstraints
        {
            // The code is checked against the 2013 table instead of the 2011 table, so a code
            // found in only one of the tables passes under one edition and fails under the other.
            get { return new ValueConstraints(eValueType.Integer, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableDnaSampleCellularTypes, true, true)); }
        }
    }
}
