/*
 * Gives the rules for record type 17, field 16, mnemonic IVO: a mandatory single digit between 0
 * and 2. Its format, value test, condition code and numbers are the same as IHO's. Only the
 * mnemonic and description set the two apart.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// IVO - Vertical Orientation Code
    /// </summary>
    public class Info_17_016_IVO_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // A one-digit limit, so a padded entry such as "01" breaks the length rule even though
            // its value is within the range.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // An integer range from 0 to 2. "2" is inside it, while "3" passes the Numeric format
            // but is above the upper bound.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "2")); }
        }

        public override string Mnemonic
        {
            get { return "IVO"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Vertical Orientation Code"; }
        }

        public override uint FieldNumber
        {
            get { return 16; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
