/*
 * Describes a mandatory numeric field of record type 14, field 23, that holds segment quality
 * positions. Text is limited to two digits. The value must come from a list made of a low range
 * and two single codes. Each getter returns fixed data or a newly built constraint, so callers
 * share no state across reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14
{
    public class Info_14_023_FRQP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two Numeric characters cover every listed code, the highest of which is
                // 17.
                return new CharacterConstraints((uint) 1, (uint) 2, new Numeric());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                var values = ListUtilities.GetStringListFromRange(1, 10);
				// 16 and 17 follow the range directly, so values in between, such as 11 or 15, are
				// not listed.
				values.Add("16");
				values.Add("17");

                // The list is rebuilt on each read, so adding a code here changes the rule for
                // every later check.
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(values));
            }//get
        }

        public override string Mnemonic
        {
            get { return "FRQP"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Friction Ridge Segment Quality Position"; }
        }

        public override uint FieldNumber
        {
            get { return 23; }
        }

        public override uint RecordType
        {
            get { return 14; }
        }
    }
}
