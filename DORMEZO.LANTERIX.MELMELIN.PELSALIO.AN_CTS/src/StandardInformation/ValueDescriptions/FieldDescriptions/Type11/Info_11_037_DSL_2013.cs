using System;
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
    /// Field 11.037 Dominant Spoken Language Code (DSL)
    /// </summary>
    public class Info_11_037_DSL_2013 : ValueDescriptions
    {
        /// <summary>
        /// Acceptable Binary Character Upper Case (A)
        /// </summary>
        /// <value>The format of the characters in the field.</value>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly three letters, matching the three-letter ISO 639-3 codes. A two-letter
                // code fails on length.
                return new CharacterConstraints(3, 3, new Alphabetic());
            }
        }
        /// <summary>
        /// Constraint restricting on whether value is Empty, Non-String Values or String
        /// </summary>
        /// <value>Value stored as String in Field.</value>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be in the ISO 639-3 alpha-3 list, the same table and flags TLG
                // uses. string and String name the same type, so both build the same kind of test.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(ISO_639_3.ListOfAlpha3, true, false));
            }
        }

        /// <summary>Mnemonic</summary>
        /// <value>A mnemonic that identifies the field.</value>
        public override string Mnemonic
        {
            get
            {
                return "DSL";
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
                // Optional: a record without a dominant language still passes.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Requirement Def of Field
        /// </summary>
        /// <value>Decribes the fields dependencies on other fields in the binary file.</value>
        public override string ContentDescription
        {
            get { return "Dominant Spoken Language Code"; }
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
                // Shares record 11 and field 37 with the other 11.037 classes. "DSL" is the
                // distinguishing mnemonic.
                return 37;
            }
        }
    }
}
