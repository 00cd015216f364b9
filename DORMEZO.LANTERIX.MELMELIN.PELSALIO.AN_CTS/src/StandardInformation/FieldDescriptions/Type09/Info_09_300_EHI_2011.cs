/*
 * Describes field 300 of record type 9 under mnemonic EHI: mandatory, at most five numeric
 * characters, and a decimal value between 1 and 50000. EHO shares field 300 and the same format
 * and range but is Dependent.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_300_EHI_2011 : Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        /// <summary>
        /// Five characters match the upper bound 50000, which has five digits. Numbers from 50001
        /// to 99999 fit the width but fall outside the range.
        /// </summary>
        public override Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 5, new Numeric()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "ROI height"; }
        }
        /// <summary>
        /// EHO returns the same number, so Mnemonic separates the two items of field 300.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 300; }
        }
        public override string Mnemonic
        {
            get { return "EHI"; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
        /// <summary>
        /// The upper bound is 50000 rather than the 99999 used by the coordinate items, and the
        /// lower bound is 1, so 0 is outside the range.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(Library_AN.Values.eValueType.Decimal, new InclusiveRange("1", "50000")); }
        }
    }
}
