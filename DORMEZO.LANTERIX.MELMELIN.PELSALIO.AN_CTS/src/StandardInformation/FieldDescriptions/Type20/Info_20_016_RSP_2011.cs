/*
 * Describes the RSP field, number 16 of record type 20, as a Mandatory positive integer written
 * with one or two numeric characters and limited to the range 1 to 99. The rules are split in two:
 * the character constraint bounds the digit count, and the value constraint bounds the number
 * those digits form. The getters keep no state and build new constraint objects on each read.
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
    /// Type-20 RSP
    /// </summary>
    public class Info_20_016_RSP_2011 : ValueDescriptions
    {
        public Info_20_016_RSP_2011()
            : base()
        { }
        /// <summary>
        /// Character Format:
        ///  Min:  1
        ///  Max:  2
        ///  Type: Numeric
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two digits allow 0 through 99 by length alone. The lower bound of the
                // range below is therefore what excludes 0, and the upper bound 99 matches the
                // largest two-digit number.
                return new CharacterConstraints
                    (1, 2, new Numeric());
            }
        }
        /// <summary>
        /// Condition: M or O based on conditions
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // This getter takes no inputs, so it yields Mandatory in every case. A choice between
            // M and O, as the summary describes, is not made here.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }
        /// <summary>
        /// ContentDescription: Reference Segment Position
        /// </summary>
        public override string ContentDescription
        {
            get { return "Reference Segment Position"; }
        }
        /// <summary>
        /// Field Number: 16
        /// </summary>
        public override uint FieldNumber
        {
            get { return 16; }
        }
        /// <summary>
        /// Mnemonic: RSP
        /// </summary>
        public override string Mnemonic
        {
            get { return "RSP"; }
        }
        /// <summary>
        /// Record Type: 20
        /// </summary>
        public override uint RecordType
        {
            get { return 20; }
        }
        /// <summary>
        /// FieldValueSpec: N
        /// RANGE: 1,99
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The bounds are passed as the strings "1" and "99" together with two false flags.
                // Traced: "7" has one digit and lies in the range, "0" passes the digit count but
                // is below 1, and "100" is already rejected by its three-character length.
                return new ValueConstraints
                    (Library_AN.Values.eValueType.PositiveInteger, new InclusiveRange("1", "99", false, false));
            }
        }
    }
}
