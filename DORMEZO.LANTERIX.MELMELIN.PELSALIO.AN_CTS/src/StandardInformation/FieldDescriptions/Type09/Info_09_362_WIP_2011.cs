/*
 * Describes the optional Type-9 item WIP under field 362, whose value must be one of two fixed
 * words. CharFormat limits the text to 5 to 11 alphabetic characters, and ValueConstraints checks
 * membership in the list. The length bounds are taken from the list itself, so the two rules must
 * change together. Each read of the two rule getters builds new objects.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_362_WIP_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        #region Public properties

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // FINAL has 5 letters and PRELIMINARY has 11, so these bounds are exactly the
                // shortest and longest allowed words. Adding a word outside 5 to 11 letters would
                // need new bounds.
                uint minimumLength = 5;
                uint? maximumLength = 11;

                // Both listed words are letters only, so the Alphabetic type admits them.
                Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType characterType = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic();

                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(minimumLength, maximumLength, characterType);
            }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return Library_AN.Enumerations.eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Work in Progress";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 362;
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "WIP";
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                Library_AN.Values.eValueType valueType = Library_AN.Values.eValueType.String;
                // The list is rebuilt on every read. The false flag is passed to MemberOf
                // unchanged, and its effect is defined there.
                Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOf valueTest
                    = new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(new System.Collections.Generic.List<string>() { "PRELIMINARY", "FINAL" }, false);

                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(valueType, valueTest);
            }
        }

        #endregion
    }
}
