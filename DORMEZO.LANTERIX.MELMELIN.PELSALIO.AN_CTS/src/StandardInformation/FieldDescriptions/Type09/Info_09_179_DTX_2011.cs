/*
 * Describes the mandatory text item DTX in field 179 of record type 9. It allows between 1 and
 * 1000 Unicode characters, with an Opaque String value. It is the widest text limit among these
 * descriptions and has no companion item sharing the field number.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Contact Information for the creation/extraction of the non-standard measurement/feature set. Phone, email url etc
    /// </summary>
    public class Info_09_179_DTX_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// At 1000, the limit is ten times the 100 of the field 177 and 178 items, and 25 times
        /// OOD's 40.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 1000, new Unicode()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Other Feature Sets - Contact Information"; }
        }
        /// <summary>
        /// No other class here returns 179, so field number and mnemonic both point to this one
        /// description.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 179; }
        }
        public override string Mnemonic
        {
            get { return "DTX"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// Only the type and Opaque are given, so length is the one bound carried in these
        /// properties.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque()); }
        }
    }
}
