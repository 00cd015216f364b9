/*
 * Describes the Comment field, mnemonic COM, of record type 11 as read-only metadata. It reports
 * field number 6, the same as the AVI and SPC descriptions, so the mnemonic is what tells these
 * descriptions apart. Each getter returns a new object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_006_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // At least one Unicode character; the second bound is null here, where the MAK, MOD
            // and SER descriptions pass 50.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            // Dependent, where the AVI description of the same field number is Mandatory.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Comment"; }
        }

        public override uint FieldNumber
        {
            get { return 6; }
        }

        public override string Mnemonic
        {
            get { return "COM"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // No list or range of allowed values is given; the value test is an Opaque instance.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
