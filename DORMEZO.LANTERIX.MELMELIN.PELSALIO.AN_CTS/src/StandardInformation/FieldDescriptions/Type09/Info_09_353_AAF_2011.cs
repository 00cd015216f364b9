/*
 * Describes optional field 353, mnemonic AAF, of record type 9 as a Unicode string of between 1
 * and 99 characters with no further value test. Several other classes in this folder also report
 * field number 353 under different mnemonics (AAV, ACM, AFN, ALN, AMT, CXF), so the number alone
 * does not single this one out.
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
    public class Info_09_353_AAF_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 1 and 99. A new CharacterConstraints is built on every read rather than
            // cached.
            get { return new CharacterConstraints(1, 99, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Examiner Affiliation"; }
        }

        public override uint FieldNumber
        {
            get { return 353; }
        }

        public override string Mnemonic
        {
            get { return "AAF"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Opaque test, with no table or fixed value to compare against.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
