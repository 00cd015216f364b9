/*
 * Gives the rules for record type 17, field 27, mnemonic LOW: a mandatory positive integer written
 * with 3 or 4 digits. Its value test is a Complex constructed here without arguments. Properties
 * hold no state, and each read builds new constraint objects.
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
    /// LOW - Spectrum Lower Bound
    /// </summary>
    public class Info_17_027_LOW_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Three or four digits, so "700" and "1000" fit, "99" is too short and "10000" too
            // long.
            get { return new CharacterConstraints(3, 4, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Complex is built with no bounds, so the digit count above is the only numeric limit
            // written in this class.
            get { return new ValueConstraints(eValueType.PositiveInteger, new Complex()); }
        }

        public override string Mnemonic
        {
            get { return "LOW"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Spectrum Lower Bound"; }
        }

        public override uint FieldNumber
        {
            get { return 27; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
