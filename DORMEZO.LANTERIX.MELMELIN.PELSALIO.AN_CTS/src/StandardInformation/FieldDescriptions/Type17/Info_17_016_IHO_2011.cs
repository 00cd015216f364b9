/*
 * Gives the rules for record type 17, field 16, mnemonic IHO: a mandatory single digit between 0
 * and 2. It reports the same field and record numbers as the IST and IVO descriptions. The three
 * differ in mnemonic, description and, for IST, the value test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// IHO - Horizontal Orientation Code
    /// </summary>
    public class Info_17_016_IHO_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Exactly one numeric character, matching the one-digit bounds of the range below.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Uses a range where ELR uses a list, but with one digit allowed it covers only 0
            // through 2. For example, "7" passes the Numeric format but lies above the upper bound
            // of 2.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "2")); }
        }

        public override string Mnemonic
        {
            get { return "IHO"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Horizontal Orientation Code"; }
        }

        public override uint FieldNumber
        {
            get { return 16; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
