/*
 * Describes one mandatory field of record type 9 under the 2011 rules by overriding the
 * ValueDescriptions properties with constants. The field is a single alphabetic character,
 * numbered 335 with mnemonic MORC, and its value is checked as a string that must belong to a code
 * table.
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
    public class Info_09_335_MORC_2011 : ValueDescriptions
    {
        #region Properties
        /// <summary>
        /// A new CharacterConstraints is built on every read. The pair 1 and 1 with the Alphabetic
        /// type suits the one-letter codes this field takes.
        /// </summary>
        public override CharacterConstraints CharFormat
        { get { return new CharacterConstraints(1, 1, new Alphabetic()); } }
        public override eCondition CondCode
        { get { return eCondition.Mandatory; } }
        public override string ContentDescription
        { get { return "Method of Ridge Counting"; } }
        public override uint FieldNumber
        { get { return 335; } }
        public override string Mnemonic
        { get { return "MORC"; } }
        public override uint RecordType
        { get { return 9; } }
        /// <summary>
        /// The allowed codes come from TableEfsCodesForMethodsOfRidgeCounting, which is named
        /// without qualification through the using static import of AnsiPelsalioTableListing.
        /// Editing that table changes what this field accepts without any change to this class.
        /// </summary>
        public override ValueConstraints ValueConstraints
        { get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForMethodsOfRidgeCounting)); } }
        #endregion // Properties
    }
}
