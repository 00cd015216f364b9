/*
 * Describes the EFR field, number 994 of record type 20, as an Optional String of 1 to 200 Unicode
 * characters under an Opaque value test. Its rules match the FDN description except for the field
 * number, mnemonic and description. The two classes repeat these values separately, so a change to
 * one does not reach the other. Every getter returns a constant or builds a new object, and the
 * class keeps no state.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Info_20_994_EFR_2011
    /// </summary>
    public class Info_20_994_EFR_2011 : ValueDescriptions
    {
        public Info_20_994_EFR_2011() : base()
        { }

        /// <summary>
        /// Character Format:
        /// Min: 1
        /// Max: 200
        /// Type: UTF-8
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Lengths 1 through 200 are accepted; an empty value or one of 201 characters
                // falls outside, and the set passed is the Unicode character type.
                return new CharacterConstraints(1, 200, new Unicode());
            }
        }

        /// <summary>
        /// Condition: O
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Optional is returned in every case; no other field is consulted.
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }

        /// <summary>
        /// ContentDescription: External File Reference
        /// </summary>
        public override string ContentDescription
        {
            get { return "External File Reference"; }
        }

        /// <summary>
        /// Field Number: 994
        /// </summary>
        public override uint FieldNumber
        {
            get { return 994; }
        }

        /// <summary>
        /// Mnemonic: EFR
        /// </summary>
        public override string Mnemonic
        {
            get { return "EFR"; }
        }

        /// <summary>
        /// Record Type: 20
        /// </summary>
        public override uint RecordType
        {
            get { return 20; }
        }

        /// <summary>
        /// FieldValueSpec: A...
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String with an Opaque test: no range or pattern is attached to the value itself.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
