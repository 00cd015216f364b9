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
    /// Field 11.037 Health Comment (HCM)
    /// </summary>
    public class Info_11_037_HCM_2013 : ValueDescriptions
    {
        /// <summary>
        /// Acceptable Characters, Printable Characters, Unicode Characters
        /// </summary>
        /// <value>The format of the characters in the field.</value>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character, with no upper limit because the maximum is null.
                // An empty comment fails the minimum of 1. A new object is built on every read.
                return new CharacterConstraints(1, null, new Unicode());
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
                // Free text, checked only by Opaque. No range or table test applies, unlike the
                // numeric 11.037 entries.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        /// <summary>Mnemonic</summary>
        /// <value>A mnemonic that identifies the field.</value>
        public override string Mnemonic
        {
            get
            {
                return "HCM";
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
                // Optional: a health comment may be omitted.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Requirement Def of Field
        /// </summary>
        /// <value>Decribes the fields dependencies on other fields in the binary file.</value>
        public override string ContentDescription
        {
            get { return "Health Comment"; }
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
                // Record 11, field 37, shared by ten classes here. "HCM" is the distinguishing
                // mnemonic.
                return 37;
            }
        }
    }
}
