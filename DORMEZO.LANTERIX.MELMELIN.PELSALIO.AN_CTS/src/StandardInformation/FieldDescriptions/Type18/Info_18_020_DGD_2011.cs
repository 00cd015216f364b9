/*
 * Describes field 20 of record type 18 under the mnemonic DGD. The value rule is a member list of
 * "0" and "1" over a non-negative integer type, and the character format is numeric with 1 and 1
 * passed as its numbers. Every property is a stateless override; the list and constraint objects
 * are rebuilt on every read of ValueConstraints.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Among the descriptions shown, this is the only one whose CondCode is Optional.
    /// </summary>
    public class Info_18_020_DGD_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // 1 and 1 precede the Numeric character type; both allowed members, "0" and "1",
                // are single digits.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                1,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // A new list is filled on each read, so changes to one returned list do not reach
                // the next read.
                List<string>                testValues = new List<string>();

                testValues.Add("0");
                testValues.Add("1");

                // NonNegativeInteger is used rather than PositiveInteger because "0" is one of the
                // two listed members.
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.NonNegativeInteger,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(
                                    testValues));
            }
        }

        public override string Mnemonic
        {
            get { return "DGD"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            // Optional here, whereas every other description shown returns Mandatory.
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }

        public override string
                                ContentDescription
        {
            get { return "DNA Genotype Distribution"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 20; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
