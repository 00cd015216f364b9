/*
 * Describes OFV, the second text item of field 178 in record type 9: between 1 and 100 Unicode
 * characters, an Opaque String value, and a Dependent condition. It differs from OFN only in
 * condition, description and mnemonic, and duplicates OFN's code rather than inheriting it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Free text descriptive version of the system/device that created/extracted the non-standard measurement/feature set
    /// </summary>
    public class Info_09_178_OFV_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// This is the same format as OFN, so both items of field 178 allow up to 100 characters.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 100, new Unicode()); }
        }
        /// <summary>
        /// Dependent, where OFN is Mandatory. The shown code does not state what this item depends
        /// on.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "version of system or device"; }
        }
        public override uint FieldNumber
        {
            get { return 178; }
        }
        public override string Mnemonic
        {
            get { return "OFV"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// No range applies to free text; Opaque stands where numeric items place InclusiveRange.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque()); }
        }
    }
}
