/*
 * Describes the SER field of record type 11 as read-only metadata. It is field number 7, condition
 * Dependent, and takes string values with no list or range. Each getter returns a fresh instance,
 * so the class keeps no state between reads.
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
    public class Info_11_007_SER_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Bounds of 1 and 50 Unicode characters; an empty serial number fails the lower bound
            // of 1.
            get { return new CharacterConstraints(1, 50, new Unicode()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Recording Device Serial Number"; }
        }

        public override uint FieldNumber
        {
            get { return 7; }
        }

        public override string Mnemonic
        {
            get { return "SER"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // Only the string type and the Opaque value test constrain the content beyond
            // CharFormat.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
