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
    /// Field 11.036 Phonetic Transcript Convention (PTC)
    /// </summary>
    public class Info_11_036_PTC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Acceptable Binary Character, Numeral (0),Unicode Character (2)
        /// </summary>
        /// <value>The format of the characters in the field.</value>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Length runs from 1 to 100 characters, each from the Unicode set. PTC is the only
                // 11.036 text subfield with a fixed maximum; TLT, COM and TAC pass null instead.
                // Each read builds a new object, so callers never share one instance.
                return new CharacterConstraints(1, 100, new Unicode());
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
                // Free text. No range or table test applies, only Opaque, so the character and
                // length rules above are the only limits on content.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        /// <summary>Mnemonic</summary>
        /// <value>A mnemonic that identifies the field.</value>
        public override string Mnemonic
        {
            get
            {
                return "PTC";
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
                // Optional: a record that leaves PTC out still passes this entry.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Requirement Def of Field
        /// </summary>
        /// <value>Decribes the fields dependencies on other fields in the binary file.</value>
        public override string ContentDescription
        {
            get { return "Phonetic Transcript Convention"; }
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
                // Five classes return record 11 and field 36. Only the mnemonic "PTC" tells this
                // one apart from TLT, TLG, COM and TAC.
                return 36;
            }
        }
    }
}
