/*
 * Describes the two subfields of record type 12, field 9: a Mandatory reference code and a
 * Dependent free-text companion. The code subfield differs from most Type 12 descriptors in two
 * ways. It tests membership with MemberOfTable<string> over AnsiAda_1058.ListOfSection8Codes
 * instead of MemberOf over a 2013 table, and it admits a period alongside digits. Both classes
 * follow the same pattern of constant overrides and constraint objects built on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// 12.009.001 Dental History ADA Reference Code
    /// </summary>
    public class Info_12_009_HARC_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The two true flags passed to MemberOfTable<string> are the same ones the tooth
                // ID descriptor in field 10 passes for its table.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiAda_1058.ListOfSection8Codes, true, true));
            }
        }

        public override string Mnemonic { get { return "HARC"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Dental History ADA Reference Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 9; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // NumericSpecial receives a one-byte array holding '.', the single extra character
                // added here. A dotted code such as 1.2.3, five characters long, fits between 3
                // and 30, whereas 12 is too short.
                return new CharacterConstraints(3, 30, new NumericSpecial(new byte[] { (byte)'.' }));
            }
        }
        #endregion
    }
    /// <summary>
    /// 12.009.003 Dental History Additional Descriptive Text
    /// </summary>
    public class Info_12_009_HADT_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic { get { return "HADT"; } }

        /// <summary>
        /// Dependent, like the other free-text subfields TSVT and TOET.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        public override string ContentDescription { get { return "Dental History Additional Descriptive Text"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 9; } }

        /// <summary>
        /// The maximum is passed as null rather than a number, unlike the 100-character cap on
        /// TSVT, so only the lower bound of 1 is given here.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        #endregion
    }
}
