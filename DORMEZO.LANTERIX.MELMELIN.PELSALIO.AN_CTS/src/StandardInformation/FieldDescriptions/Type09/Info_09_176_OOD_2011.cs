/*
 * Describes a mandatory free-text item of record type 9, field 176, mnemonic OOD, allowing between
 * 1 and 40 Unicode characters. The value rule is only a String type with an Opaque test, so no
 * numeric bounds apply and the limits sit in CharFormat.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Free text for owner or developer of the non-standard measurement.
    /// </summary>
    public class Info_09_176_OOD_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// The limit of 40 is shorter than the 100 used by the field 177 and 178 text items and the
        /// 1000 used by DTX. Unicode is used here instead of the Numeric type of the coordinate and
        /// angle items.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 40, new Unicode()); }
        }
        /// <summary>
        /// Mandatory, unlike the version items PAV and OFV, which are Dependent.
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Other Feature Sets - Owner Or Developer"; }
        }
        public override uint FieldNumber
        {
            get { return 176; }
        }
        public override string Mnemonic
        {
            get { return "OOD"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// Opaque takes the place that InclusiveRange fills for numeric items, so no bounds are
        /// passed; any further check belongs to Opaque itself.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque()); }
        }
    }
}
