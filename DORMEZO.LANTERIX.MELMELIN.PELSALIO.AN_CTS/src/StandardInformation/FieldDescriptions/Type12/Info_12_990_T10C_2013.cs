/*
 * Describes optional field 990 of record type 12, T10C: a non-negative integer written with
 * numeric characters and bounded by the inclusive range 0 to 99. As a standalone ValueDescriptions
 * subclass, it supplies each part of the description through its own getter: character rules,
 * value rules, mnemonic, condition, record type and field number. Each getter returns a constant
 * or a newly built object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - T10C
    /// </summary>
    public class Info_12_990_T10C_2013 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The counts 1 and 2 line up with the value range below. Every number from 0 to 99
                // is written with one or two digits, such as "7" or "42", while "100" needs three.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The bounds are given as the strings "0" and "99". The two false flags are passed
                // to InclusiveRange as they are.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false));
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "T10C";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Returns Optional, unlike DATA in the same record type, which is Dependent.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Get the description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Type-10 Record Cross Reference";
            }
        }

        public override uint RecordType
        {
            get { return 12; }
        }

        /// <summary>
        /// Field 990 together with record type 12 locates this description, and both must stay in
        /// step with the mnemonic T10C.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 990; }
        }
    }
}
