/*
 * Describes the FTY field of record type 20 as a Mandatory String of 3 to 6 Unicode characters,
 * checked by an Opaque value test, under field number 15. DEI returns the same record and field
 * numbers, but FTY is Mandatory while DEI is Dependent and allows up to 1000 characters. The class
 * holds no state, and the two constraint getters create new objects on each read.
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
    /// Type-20 FTY
    /// </summary>
    public class Info_20_015_FTY_2011 : ValueDescriptions
    {
        public Info_20_015_FTY_2011() : base()
        { }
        /// <summary>
        /// Character Format:
        ///  Min:   3
        ///  Max:   6
        ///  Type: N/A
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A three-character value such as "abc" is the shortest that fits and six
                // characters the longest. "abcdefg", at seven characters, is rejected by length
                // alone, and so is "ab" at two.
                return new CharacterConstraints
                    (3, 6, new Unicode());
            }
        }
        /// <summary>
        /// Condition: M
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Mandatory is fixed here, in contrast to the Dependent condition of DEI, which shares
            // field number 15 in record 20.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }
        /// <summary>
        /// ContentDescription: File Type
        /// </summary>
        public override string ContentDescription
        {
            get { return "File Type"; }
        }
        /// <summary>
        /// Field Number: 15
        /// </summary>
        public override uint FieldNumber
        {
            get { return 15; }
        }
        /// <summary>
        /// Mnemonic: FTY
        /// </summary>
        public override string Mnemonic
        {
            get { return "FTY"; }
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
                // Only the value type and the Opaque test are set here; the 3-to-6 length rule
                // lives in CharFormat, not in this constraint.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
