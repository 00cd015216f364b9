/*
 * Describes field 139 of record type 9 under mnemonic YCC: mandatory, at most five numeric
 * characters, and a decimal value between 1 and 99999. It mirrors XCC apart from description and
 * mnemonic, and the two classes share no code.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// The Y-coordinate of the third feature point of the delta set
    /// </summary>
    public class Info_09_139_YCC_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// Five characters fit the largest value 99999, and the smallest value 1 needs only one
        /// character.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 5, new Numeric()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Y Coordinate"; }
        }
        /// <summary>
        /// This is the same number XCC uses, so only Mnemonic separates the two descriptions.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 139; }
        }
        public override string Mnemonic
        {
            get { return "YCC"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// A new object is built on each read. The 2013 subclass overrides this getter, so edits
        /// here affect the 2011 rules only.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.Decimal, new InclusiveRange("1", "99999")); }
        }
    }
}
