/*
 * Describes the Segment Identifier List, mnemonic SIL, in record type 11 field 38. It is the only
 * Mandatory description in record 11 here. Its characters are digits plus the '|' byte.
 * ListInclusiveRange splits the value on '|' and checks it against the range 0 to 999999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_038_SIL_2013 : ValueDescriptions
    {
        /// <summary>
        /// Example: "12|3400|999999" uses only digits and '|', so it fits this character set.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 4199999, new NumericSpecial(new[] { (byte)'|' }));
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "999999", false, false, '|'));
        public override string Mnemonic => "SIL";
        public override eCondition CondCode => eCondition.Mandatory;
        public override string ContentDescription => "Segment Identifier List";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 38; }
        }
    }
}
