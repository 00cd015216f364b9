/*
 * Describes optional field 353, mnemonic ACM, of record type 9 as free Unicode text of 1 to 200
 * characters. Its ContentDescription reads just "Comment", the same text used by CFD, OSD and CLA.
 * That string therefore does not tell these fields apart; the field number and mnemonic do.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_353_ACM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 1 and 200, matching CFD, while OSD and CLA allow up to 1000.
            get { return new CharacterConstraints(1, 200, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Comment"; }
        }

        public override uint FieldNumber
        {
            get { return 353; }
        }

        public override string Mnemonic
        {
            get { return "ACM"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Opaque value test: no table lookup or fixed literal applies.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
