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
    /// Info_18_015_RES_2011 Class. Provides value description information for the Result (RES), Type-18, Field-15 field.
    /// </summary>
    public class Info_18_015_RES_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // One or two digits are allowed, so a result code of 100 or more fails the format
            // check.
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            // The result may be left out; when it is present, it must be a code from the table.
            get { return eCondition.Optional; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Result"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 15; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "RES"; }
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
            // The code must appear in the 2011 result code table. Both true flags are passed
            // through to MemberOfTable unchanged.
            get { return new ValueConstraints(eValueType.Integer, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableDnaResultCodes, true, true)); }
        }
    }

    /// <summary>
    /// This class keeps every 2011 rule and swaps in only the 2013 table, so changes to the 2011
    /// format or condition carry over here too.
    /// </summary>
    public class Info_18_015_RES_2013 : Info_18_015_RES_2011
    {
        /// <summary>
        /// ValueConstraints
        /// </summary>
        /// <returns>Returns the value constraints for this field.</returns>
        public override ValueConstraints ValueConstraints
        {
            // Result codes are checked against the 2013 table, so a code present only in the 2011
            // table fails here.
            get { return new ValueConstraints(eValueType.Integer, new MemberOfTable<uint>(AnsiPelsalioTables2013.TableDnaResultCodes, true, true)); }
        }
    }
}
