/*
 * Describes record 10, field 39 for the conformance checks: its getters give the character format,
 * the value range, the mnemonic, the condition and the placement. A value has to meet both the
 * CharFormat limits and the ValueConstraints range. Both are built fresh on each read, so the two
 * checks can be changed separately.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    /// <summary>
    /// Dependent reference number in record 10, field 39.
    /// </summary>
    public class Info_10_039_T10_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to three digits. Three digits admit values up to 999, so the range below,
                // not the length, is what caps the value.
                return new CharacterConstraints(1, 3,
                    new Numeric());
            }
        }

        /// <summary>
        /// Typed as PositiveInteger, unlike the String type used by the table and Opaque fields
        /// nearby.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Positive integer from 1 to 255 inclusive: "255" passes, while "256" and "0"
                // fail.
                return new ValueConstraints(eValueType.PositiveInteger,
                        new InclusiveRange("1", "255"));
            }
        }

        public override string Mnemonic
        {
            get { return "T10"; }
        }

        /// <summary>
        /// Dependent, the same condition VSD reports, not Mandatory or Optional.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Type-10 Reference Number"; }
        }

        /// <summary>
        /// Field number and record type are fixed constants here; no constructor arguments set
        /// them, unlike the field 14 classes.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 39; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
