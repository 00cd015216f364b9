/*
 * Gives the rules for record type 17, field 21, mnemonic COM: an optional free-text comment of 1
 * to 126 Unicode characters with an Opaque value test. The class keeps no state, and each read
 * builds new constraint objects.
 */
using System;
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
    /// COM - Comment
    /// </summary>
    public class Info_17_021_COM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The minimum of 1 means an empty value does not meet the length rule, and 127
            // characters exceed the maximum. Unicode is used here where the other string fields in
            // this folder use Alphabetic, Alphanumeric or Hexadecimal.
            get { return new CharacterConstraints(1, 126, new Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque is passed instead of a list or range, so the length and character rules
                // above are the only limits this class places on the text.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get { return "COM"; }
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
            get { return 21; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
