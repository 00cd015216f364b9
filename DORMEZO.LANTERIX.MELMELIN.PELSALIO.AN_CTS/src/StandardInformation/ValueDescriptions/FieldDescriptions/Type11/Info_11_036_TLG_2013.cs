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
    /// Field 11.036 Translation Language (TLG)
    /// </summary>
    public class Info_11_036_TLG_2013 : ValueDescriptions
    {
        /// <summary>
        /// Acceptable Binary Character Upper Case (A)
        /// </summary>
        /// <value>The format of the characters in the field.</value>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly three letters, the length of an ISO 639-3 code. A two-letter code such
                // as "en" fails on length alone.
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
                // The value must also be in the ISO 639-3 alpha-3 list. DSL in 11.037 builds this
                // same test with the same flags, so the two language fields accept the same codes.
                return new ValueConstraints(eValueType.String, new MemberOfTable<String>(ISO_639_3.ListOfAlpha3, true, false));
            }
        }

        /// <summary>Mnemonic</summary>
        /// <value>A mnemonic that identifies the field.</value>
        public override string Mnemonic
        {
            get
            {
                return "TLG";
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
                // Optional. This entry does not tie TLG to the presence of TLT.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Requirement Def of Field
        /// </summary>
        /// <value>Decribes the fields dependencies on other fields in the binary file.</value>
        public override string ContentDescription
        {
            get { return "Translation Language"; }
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
                // Record 11, field 36, like the other 11.036 subfields. Only the mnemonic "TLG"
                // distinguishes it.
                return 36;
            }
        }
    }
}
