/*
 * Describes the record 12, field 10 item with mnemonic TICC as a short numeric code chosen from a
 * fixed list, marked Optional. Its getters return fresh constraint objects on each read and share
 * nothing.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_010_TICC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both counts are 1 and the character type is Numeric, matching the single-digit
                // codes in the list below.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The allowed codes are held as the strings "0", "1" and "2" while the value type
                // is NonNegativeInteger; adding a code means adding its text here, and a two-digit
                // code would also need the counts in CharFormat changed to match.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string>()
				{
				"0",
				"1",
				"2",
				}                , false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "TICC";       
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Tooth ID Certainty Code";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            get { return 10; }
        }
    }
}
