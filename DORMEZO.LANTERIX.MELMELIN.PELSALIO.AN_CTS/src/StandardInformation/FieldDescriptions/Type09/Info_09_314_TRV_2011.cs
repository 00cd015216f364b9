/*
 * Describes dependent field 314, TRV, of record type 9: a single alphabetic character that must be
 * a code listed in the 2011 tonal reversal table. The table is reached through the static using of
 * AnsiPelsalioTableListing.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_314_TRV_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 314; } }
        public override string ContentDescription { get { return "EFS Tonal Reversal"; } }
        public override string Mnemonic { get { return "TRV"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Dependent; } }
        /// <summary>
        /// With both bounds at 1, a value is exactly one letter, so only single-letter codes from
        /// the table can ever be matched.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }
        /// <summary>
        /// Both boolean flags are set, as in every MemberOfTable use shown here. Each read builds a
        /// new table check.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableTonalReversalCodes, true, true));
            }
        }
    }
}
