/*
 * Describes one field of record type 9: a single alphabetic character whose value is tested
 * against "Y", under the Dependent condition. Each override either returns a constant or builds a
 * new constraint object on every read. The class therefore holds no state, and each caller gets
 * its own constraint instances.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;


    public class Info_09_344_NPOR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // The Equals test takes "Y" and a false flag whose effect belongs to the test class.
            // The one-character alphabetic format above already limits any value to a single
            // letter.
            get { return new ValueConstraints(eValueType.String, new Equals("Y", false)); }
        }
        public override string Mnemonic
        {
            get { return "NPOR"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "EFS No Pores Present"; }
        }
        public override uint FieldNumber
        {
            get { return 344; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
