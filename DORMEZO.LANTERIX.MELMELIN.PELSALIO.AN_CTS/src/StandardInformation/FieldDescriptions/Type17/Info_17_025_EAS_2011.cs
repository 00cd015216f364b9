/*
 * Gives the rules for record type 17, field 25, mnemonic EAS: an optional alphabetic code of 3 to
 * 9 letters that must be found in the effective acquisition spectrum table. As with ECL, the
 * allowed codes come from AnsiPelsalioTables2011 through the static import. This class fixes only
 * the length, the letter-only format and the table reference.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// EAS - Effective Acquisition Spectrum
    /// </summary>
    public class Info_17_025_EAS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Lengths 3 to 9 limit which table entries can pass. A ten-letter code fails the
            // format even if the table were to contain it.
            get { return new CharacterConstraints(3, 9, new Alphabetic()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same MemberOfTable form and true, true arguments as ECL, pointed at
                // TableEffectiveAcquisitionSpectrumCodes instead of the eye colour table.
                return new ValueConstraints(eValueType.String,
                                            new MemberOfTable<string>(
                                                AnsiPelsalioTables2011.TableEffectiveAcquisitionSpectrumCodes, true, true));
            }
        }

        public override string Mnemonic
        {
            get { return "EAS"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Effective Acquisition Spectrum"; }
        }

        public override uint FieldNumber
        {
            get { return 25; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
