/*
 * Describes record type 22, field 6 (BIC, "Body Image Code") for the 2013 rules as a set of
 * read-only overrides: an optional condition, a character format, and value constraints tying the
 * string value to Table59Data. Every property is expression-bodied, so CharFormat and
 * ValueConstraints build a new constraint object each time they are read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22 {
    
    public class Type_22_006_BIC_2013 : ValueDescriptions {
        /// <summary>
        /// Passes 4 and 11 to CharacterConstraints, together with an AlphabeticSpecial_An2K13
        /// character set built from the single byte value 45.
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat => new CharacterConstraints.CharacterConstraints(4, 11,
                                                                                   new AlphabeticSpecial_An2K13(new byte[] { 45 }));
        /// <summary>
        /// The value is handled as a string and must be a member of the 2013 Table59Data.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints => new ValueConstraints.ValueConstraints(eValueType.String,
                   new MemberOf(AnsiPelsalioTables_2013.Table59Data));
        public override string Mnemonic => "BIC";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Body Image Code";
        public override uint RecordType => 22;
        /// <summary>
        /// The class is named for field 6 and reports field number 6; results are filed under what
        /// this returns.
        /// </summary>
        public override uint FieldNumber => 6;
    }
}
