/*
 * Describes the X and Y coordinates of field 345 in record type 9 as two classes. They agree on
 * every override except Mnemonic and ContentDescription. Each takes up to five numeric characters
 * and a non-negative integer from 0 to 99999, and each is Mandatory. Both build new constraint
 * objects on every read and keep no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;


    public class Info_09_345_POX_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // The upper bound 99999 is the largest number that fits in the five digits allowed by
            // CharFormat, so the character and value checks agree. The bounds are given as strings
            // and paired with eValueType.NonNegativeInteger.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }
        public override string Mnemonic
        {
            get { return "POX"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "X Coordinate"; }
        }
        public override uint FieldNumber
        {
            get { return 345; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_345_POY_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 5, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999", false, false)); }
        }
        public override string Mnemonic
        {
            get { return "POY"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Y Coordinate"; }
        }
        /// <summary>
        /// FieldNumber alone does not tell POY from POX, because both return 345, so a lookup of a
        /// description also needs the mnemonic.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 345; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
