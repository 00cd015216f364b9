/*
 * Describes the FDN field of record type 20 by overriding the ValueDescriptions properties with
 * fixed answers: text of 1 to 200 Unicode characters, Optional presence, field number 14, and a
 * String value checked by an Opaque test. Every property is a getter with no inputs and no stored
 * state, so the order of reads does not matter. The two constraint getters build a new object on
 * each read.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Type-20 FDN
    /// </summary>
    public class Info_20_014_FDN_2011 : ValueDescriptions
    {
        public Info_20_014_FDN_2011() : base()
        { }
        /// <summary>
        /// Character Format:
        ///  Min:   1
        ///  Max: 200
        ///  Type: N/A
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get 
            {
                // Min 1 and Max 200 give the accepted length range. An empty value or one of 201
                // characters falls outside it, and the character set is Unicode rather than a
                // narrower class such as the AsciiPrintable used for IPT.
                return new CharacterConstraints
                    (1, 200, new Unicode());
            }
        }
        /// <summary>
        /// Condition: O
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // The condition is a fixed value; nothing about other fields in the record changes
            // what this getter returns.
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }
        /// <summary>
        /// ContentDescription: Radio Tranmission Format Description
        /// </summary>
        public override string ContentDescription
        {
            get { return "Radio Tranmission Format Description"; }
        }
        /// <summary>
        /// Field Number: 14
        /// </summary>
        public override uint FieldNumber
        {
            get { return 14; }
        }
        /// <summary>
        /// Mnemonic: FDN
        /// </summary>
        public override string Mnemonic
        {
            get { return "FDN"; }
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
                // The String value type is paired with an Opaque test object, so this field
                // carries no numeric range or regular expression like the ones the RSP and TIE
                // descriptions attach.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
