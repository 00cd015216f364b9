using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions
{
    /// <summary>
    /// Base for one field's description: length and character rules, permitted values, condition
    /// code, and the record type and field number that identify it in test titles.
    /// </summary>
    public abstract class ValueDescriptions : IFieldDescriptors
    {
        /// <summary>
        /// Stays false until a caller sets it.
        /// </summary>
        private Boolean _allowLeadingZeros;

        /// <summary>
        /// Gets the descriptions of the character strings of a field in a record. 
        /// </summary>
        public abstract CharacterConstraints.CharacterConstraints CharFormat { get; }

        /// <summary>
        /// Gets or sets an indication as to whether the field's string may have leading zeros.
        /// </summary>
        public virtual Boolean AllowLeadingZeros
        {
            get
            {
                return _allowLeadingZeros;
            }
            set
            {
                _allowLeadingZeros = value;
            }
        }

        /// <summary>
        /// Gets the description of the value of a field in a record.
        /// Value constraints prescribe permissible values for fields.
        /// </summary>
        public abstract ValueConstraints.ValueConstraints ValueConstraints { get; }

        /// <summary>
        /// Gets a mnemonic of the description.
        /// </summary>
        public abstract String Mnemonic { get; }

        /// <summary>
        /// Gets the record type number of the field.
        /// </summary>
        public abstract UInt32 RecordType { get; }

        /// <summary>
        /// Gets the field number within the record.
        /// </summary>
        public abstract UInt32 FieldNumber { get; }

        /// <summary>
        /// Gets a string identifying the context of the contents of the field descriptor.
        /// </summary>
        public abstract String ContentDescription { get; }

        /// <summary>
        /// Gets an Enumeration value identifying whether the Field is mandatory in the card versus when the information might possibly be Optional.
        /// </summary>
        public abstract eCondition CondCode { get; }

        /// <summary>
        /// Returns a string identifying the record type and field number of the field descriptions being tested.
        /// </summary>               
        public virtual String TestTitle()
        {
            // A mnemonic such as "ABC" adds "-ABC" to the title; an empty mnemonic adds nothing.
            var namePortion = Mnemonic == String.Empty ? String.Empty : "-" + Mnemonic;
            // The field number is padded to three digits. For example, record type 14, field 18
            // and mnemonic "ABC" give "14.018-ABC".
            return String.Format("{0}.{1:000}{2}", RecordType, FieldNumber, namePortion);
        }

        /// <summary> 
        /// Returns a test name composed of an optional prefix, the test title and the test name.
        /// </summary>
        /// <param name="testName">A name that identifies the test to which the field name applies.</param>
        /// <param name="testPrefix">A prefix form test names that identifies a test method.</param>
        /// <returns>A field name with a test name.</returns>
        public virtual String TestNameFormat(String testName, String testPrefix = null)
        {
            // Only null drops the prefix. An empty string still yields a leading "-".
            var prefix = testPrefix == null ? String.Empty : String.Format("{0}-", testPrefix);

            // EXAMPLE: V2UT-7.015-CountryOfIssue-TestBasicConstraints
            return String.Format("{0}{1}-{2}", prefix, TestTitle(), testName);
        }
    }
}
