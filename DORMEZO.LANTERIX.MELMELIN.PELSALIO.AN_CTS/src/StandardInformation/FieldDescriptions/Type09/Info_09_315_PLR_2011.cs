/*
 * Describes dependent field 315, PLR, of record type 9: exactly one alphabetic character whose
 * value must appear in the 2011 lateral reversal code table.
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
    public class Info_09_315_PLR_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 315; } }
        public override string ContentDescription { get { return "EFS Possible Lateral Reversal"; } }
        public override string Mnemonic { get { return "PLR"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Dependent; } }
        /// <summary>
        /// Has the same one-letter shape as TRV, and both are dependent fields. They differ only in
        /// number, mnemonic, description and the table consulted.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }
        /// <summary>
        /// The getter body runs on each read, so TableLateralReversalCodes is fetched from
        /// AnsiPelsalioTables2011 every time a constraint is built.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableLateralReversalCodes, true, true));
            }
        }
    }
}
