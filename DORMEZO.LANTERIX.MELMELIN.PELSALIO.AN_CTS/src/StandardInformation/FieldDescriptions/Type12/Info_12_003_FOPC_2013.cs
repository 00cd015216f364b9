using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// The purpose of this field is to provide a standard way for conveying the Forensic Source Organization’s Point-of-Contact information. The data contained in this field is a 
    /// Personal Contact Information Block for use in Type-12 records to indicate primary contact information for the Forensic Source Organization. All subfields contained within this 
    /// contact information block are optional, and are intended to be constructed consistent with the Personal Contact Information Block specification appearing in subsection 6.5 of this 
    /// document. The information need not be populated in the Private-Case Text of the transaction, but can be included in a Contact Information Data record for the 
    /// Originating Non - Law Enforcement Agency.
    /// </summary>
    public class Info_12_003_FOPC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The contact block is free text of 1 to 1000 characters. Because all of its
                // subfields are optional, the length is the only limit applied to it here.
                return
                    new CharacterConstraints(
                        1,
                        1000,
                        new Unicode());
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No list of permitted values applies to the contact text.
                return
                    new ValueConstraints(
                        eValueType.String, 
                        new Opaque());
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "FOPC";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            // This is Optional, because the contact information can also be carried in a Contact
            // Information Data record.
            get
            {
                return eCondition.Optional;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Forensic Organization Primary Contact Information";
            }
        }
        
        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 12;
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            // The FSCC rule uses this same field number 3 in Type-12, so the mnemonic FOPC is what
            // separates the two rules.
            get
            {
                return 3;
            }
        }


    }
}
