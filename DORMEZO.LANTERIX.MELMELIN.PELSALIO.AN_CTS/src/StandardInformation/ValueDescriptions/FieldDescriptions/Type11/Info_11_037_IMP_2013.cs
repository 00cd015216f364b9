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
    /// Field 11.037 Impairment Level Number (IMP)
    /// </summary>
    public class Info_11_037_IMP_2013 : ValueDescriptions
    {
        /// <summary>
        /// "0-9"
        /// </summary>
        /// <value>The format of the characters in the field.</value>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one digit, so any value of 10 or more fails on length before its size
                // matters.
                return new CharacterConstraints(1, 1, new Numeric());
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
                // The range 0 to 5 is narrower than one digit allows. "6" through "9" pass the
                // character check but fail here. FDC uses the same bounds.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "5", false, false));
            }
        }

        /// <summary>Mnemonic</summary>
        /// <value>A mnemonic that identifies the field.</value>
        public override string Mnemonic
        {
            get
            {
                return "IMP";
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
                // Optional: the impairment level may be left out.
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Requirement Def of Field
        /// </summary>
        /// <value>Decribes the fields dependencies on other fields in the binary file.</value>
        public override string ContentDescription
        {
            get { return "Impairment Level Number"; }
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
                // Record 11, field 37, common to ten classes here. "IMP" tells this one apart.
                return 37;
            }
        }
    }
}
