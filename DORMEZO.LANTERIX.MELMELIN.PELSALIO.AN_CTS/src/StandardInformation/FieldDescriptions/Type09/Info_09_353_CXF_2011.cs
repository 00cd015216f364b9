/*
 * Describes optional field 353, mnemonic CXF, of record type 9 as a flag whose only accepted text
 * is the word COMPLEX. The character rule and the value test agree: exactly 7 alphabetic
 * characters, and COMPLEX has 7 letters. Changing the literal to a word of another length would
 * therefore also require changing the counts.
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
    public class Info_09_353_CXF_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 7 and 7, matching the length of "COMPLEX".
            get { return new CharacterConstraints(7, 7, new Alphabetic()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Analysis Complexity Flag"; }
        }

        public override uint FieldNumber
        {
            get { return 353; }
        }

        public override string Mnemonic
        {
            get { return "CXF"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Equals here is a value-test type built with new, not object.Equals. Its second
            // argument, false, is passed as given.
            get { return new ValueConstraints(eValueType.String, new Equals("COMPLEX", false)); }
        }
    }
}
