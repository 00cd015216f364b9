/*
 * Describes three subfields that share field 381 of record type 9, with one class per subfield.
 * Each class overrides the ValueDescriptions members to give its character format, value test,
 * mnemonic, condition and position. Every getter builds new constraint objects on each call, so no
 * state is shared between the classes or kept between reads. Only the occurrence subfield is
 * mandatory; the color and comment subfields are dependent.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_381_FTO_2013 : ValueDescriptions
    {
        /// <summary>
        /// Allows a character count from 1 to 3, digits only, so 1000 fails this format even though
        /// it is a positive integer.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 3, new Numeric()); } }
        /// <summary>
        /// The bounds are given as strings. With the format above, 999 is the largest value
        /// accepted and 0 falls below the lower bound.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "999")); } }

        public override string Mnemonic { get { return "FTO"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Feature - Field Occurrence"; } }
        public override uint FieldNumber { get { return 381; } }
        public override uint RecordType { get { return 9; } }
    }

    public class Info_09_381_FTC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Exactly six hexadecimal characters are required, so a three-digit value such as FFF
        /// fails.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(6, 6, new Hexadecimal()); } }
        /// <summary>
        /// The range covers every six-digit hexadecimal value, so it sets no limit beyond what the
        /// six-character format already sets.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.Hexadecimal, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.InclusiveRange("000000", "FFFFFF")); } }

        public override string Mnemonic { get { return "FTC"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Feature - Color"; } }
        public override uint FieldNumber { get { return 381; } }
        public override uint RecordType { get { return 9; } }
    }

    public class Info_09_381_COM_2013 : ValueDescriptions
    {
        /// <summary>
        /// Allows up to 1000 Unicode characters, and the Opaque test is used in place of a range or
        /// table.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1000, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Opaque()); } }

        public override string Mnemonic { get { return "COM"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Feature - Comment"; } }
        public override uint FieldNumber { get { return 381; } }
        public override uint RecordType { get { return 9; } }
    }
}
