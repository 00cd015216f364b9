/*
 * Describes the optional Recording Awareness Indicator, mnemonic RAI, in record type 11 field 37.
 * The value is a single Numeric character and must be one of "0", "1" or "2".
 * System.Collections.Generic supplies the inline List<string> that holds those choices.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_037_RAI_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 1, new Numeric());
        /// <summary>
        /// The choices are listed as strings. "3" passes the one-character Numeric format above,
        /// but it is not in this list.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<string>() { "0", "1", "2" }, false));
        public override string Mnemonic => "RAI";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Recording Awareness Indicator";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 37; }
        }
    }
}
