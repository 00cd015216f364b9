/*
 * Describes the mandatory text item PAN in field 177 of record type 9: between 1 and 100 Unicode
 * characters, with an Opaque String value. It pairs with PAV, which shares field 177 and the same
 * format but is Dependent rather than Mandatory.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Free text descriptive  identification of algorithm used to create/extract the non-standard measurement/feature set
    /// </summary>
    public class Info_09_177_PAN_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 100, new Unicode()); }
        }
        /// <summary>
        /// PAV, in the same field, is Dependent. Neither class inherits from the other, so a change
        /// to one does not carry over.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "name of algorithm"; }
        }
        /// <summary>
        /// Both items of field 177 return this number, so FieldNumber alone matches two
        /// descriptions and Mnemonic separates them.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 177; }
        }
        public override string Mnemonic
        {
            get { return "PAN"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// Free text gets no range; Opaque fills the place where the numeric items use
        /// InclusiveRange.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque()); }
        }
    }
}
