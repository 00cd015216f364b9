/*
 * Describes field 141 of record type 9 under mnemonic ANG2: a mandatory non-negative integer from
 * 0 to 179, in at most three numeric characters. Its values are those of ANG1 except for field
 * number, description and mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_141_ANG2_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// The width of three matches the three digits of the upper bound 179.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 3, new Numeric()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Second Angle of the Delta"; }
        }
        /// <summary>
        /// ANG3 shares number 141, so Mnemonic distinguishes the two angle items in this field.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 141; }
        }
        public override string Mnemonic
        {
            get { return "ANG2"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// Both bounds are passed as strings. The range starts at 0, so a value of 0 lies within
        /// it, while 180 lies outside it.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.NonNegativeInteger, new InclusiveRange("0", "179")); }
        }
    }
}
