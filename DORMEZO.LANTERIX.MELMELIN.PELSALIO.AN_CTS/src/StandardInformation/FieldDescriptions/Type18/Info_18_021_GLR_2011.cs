/*
 * Describes field 21 of record type 18 under the mnemonic GLR. Its value rule is a positive
 * integer that must be one of the strings "1" through "200", and its character format is numeric
 * with 1 and 3 passed as its numbers. No state is stored, so each read of ValueConstraints builds
 * the 200-entry list again.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// One of three field-21 descriptions; this one restricts the value to a generated member list.
    /// </summary>
    public class Info_18_021_GLR_2011 : ValueDescriptions
    {
        #region Inherited Members

        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints
                                CharFormat
        {
            get
            {
                // 1 and 3 are passed before the Numeric character type; the longest listed member,
                // "200", is three characters.
                return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(
                                1,
                                3,
                                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric());
            }
        }

        public override Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints
                                ValueConstraints
        {
            get
            {
                // Rebuilt on every read, so 200 strings are allocated each time ValueConstraints
                // is accessed.
                List<string>                testValues = new List<string>();

                // The loop bounds are inclusive at both ends: i runs 1, 2, ... 200, adding exactly
                // 200 entries and never "0".
                for (int i = 1; i <= 200; i++)
                {
                    testValues.Add(i.ToString());
                }

                // PositiveInteger fits the list, which starts at "1".
                return new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints(
                                Library_AN.Values.eValueType.PositiveInteger,
                                new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(
                                    testValues));
            }
        }

        public override string Mnemonic
        {
            // Distinguishes this class from ALP and GNW, which share field 21.
            get { return "GLR"; }
        }

        #endregion Inherited Members

        #region Informational Members

        public override Library_AN.Enumerations.eCondition
                                CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }

        public override string
                                ContentDescription
        {
            get { return "Genotype Locus Reference"; }
        }

        public override uint
                                FieldNumber
        {
            get { return 21; }
        }

        public override uint
                                RecordType
        {
            get { return 18; }
        }

        #endregion Informational Members
    }
}
