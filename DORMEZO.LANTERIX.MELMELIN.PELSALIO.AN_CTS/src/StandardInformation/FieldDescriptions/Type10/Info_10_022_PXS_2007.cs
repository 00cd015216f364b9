/*
 * Describes the optional photo description, field 22 of record type 10, as an alphabetic string of
 * 3 to 8 characters whose value must be found in the 2007 table data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_022_PXS_2007 : ValueDescriptions
    {
        /// <summary>
        /// Values must be 3 to 8 characters and alphabetic only, so a table entry longer than eight
        /// characters or containing digits could never be accepted.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(3, 8, new Alphabetic()); } }
        /// <summary>
        /// Membership is checked with the untyped MemberOf over the 2007 table data, with its
        /// second argument set to false.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new MemberOf(AnsiPelsalioTables2007.Table20Data, false)); } }

        public override string Mnemonic { get { return "PXS"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Photo Description"; } }
        public override uint FieldNumber { get { return 22; } }
        public override uint RecordType { get { return 10; } }
    }
}
