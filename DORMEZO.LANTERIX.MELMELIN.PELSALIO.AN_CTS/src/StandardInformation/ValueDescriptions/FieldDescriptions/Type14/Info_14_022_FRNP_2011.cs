/*
 * Describes a mandatory numeric field of record type 14, field 22, whose value must be one of a
 * list of position codes. The character rule caps the text at two digits. The value rule builds
 * its list from a range plus two added codes. The two rules are separate objects, each returned by
 * its own getter and built anew on every read.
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
    public class Info_14_022_FRNP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One or two Numeric characters are enough for every listed code, the largest of
                // which is 17.
                return new CharacterConstraints((uint) 1, (uint) 2, new Numeric());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                var values = ListUtilities.GetStringListFromRange(1, 10);
				// 16 and 17 are appended after the range, so codes in the gap, such as 12 or 14,
				// are not in the list.
				values.Add("16");
				values.Add("17");

                // The value type is PositiveInteger, and the range begins at 1, so no listed code
                // is zero.
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(values));
            }//get
        }

        public override string Mnemonic
        {
            get { return "FRNP"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Friction Ridge PELSALIO Quality Position"; }
        }

        public override uint FieldNumber
        {
            get { return 22; }
        }

        public override uint RecordType
        {
            get { return 14; }
        }
    }
}
