using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Field 11.037 Segment Identifier List (SIL)
    /// </summary>
    public class Info_11_037_SIL_2013 : ValueDescriptions
    {
        /// <summary>
        /// "0-9", "|"
        /// </summary>
        /// <value>The format of the characters in the field.</value>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 0x7C is the ASCII code for '|', the separator ListInclusiveRange splits on
                // below. Both must name the same character, or separated lists fail the character
                // check. The length may reach 4199999 characters.
                return new CharacterConstraints(1, 4199999, new NumericSpecial(new byte[] { 0X7C }));
            }
        }
        /// <summary>
        /// Constraint restricting on whether value is Empty, Non-String Values or String
        /// </summary>
        /// <value>Value stored as String in Field.</value>
        /// <remarks>Tests for a collection of "Inclusive Range" values separated by a specified seperation value.</remarks>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Each '|'-separated value must lie between 0 and 999999. For example,
                // "3|17|999999" passes, while "1000000" fails even though it uses only allowed
                // characters. The bounds are passed as strings.
                return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "999999", false, false, '|'));
            }
        }

        /// <summary>Mnemonic</summary>
        /// <value>A mnemonic that identifies the field.</value>
        public override string Mnemonic
        {
            get
            {
                return "SIL";
            }
        }
        /// <summary>
        /// Field Codition Code
        /// </summary>
        /// <value>The CondCode Enum Specificaion stating the level of requirement for the field.</value>
        public override eCondition CondCode
        {
            get
            {
                // SIL is the only Mandatory entry among these ten 11.037 classes. Every other one
                // here is Optional.
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Requirement Def of Field
        /// </summary>
        /// <value>Decribes the fields dependencies on other fields in the binary file.</value>
        public override string ContentDescription
        {
            get { return "Segment Identifier List"; }
        }
        /// <summary>
        /// Record Type
        /// </summary>
        /// <value>The type of record (Supported Type 1 - 20).</value>
        public override uint RecordType
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Field Number
        /// </summary>
        /// <value>The specific Field Number.</value>
        public override uint FieldNumber
        {
            get
            {
                // Ten classes here return record 11 and field 37. Only the mnemonic "SIL" tells
                // this one apart.
                return 37;
            }
        }
    }
}
