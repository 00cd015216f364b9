/*
 * Describes the mandatory FSP item, field 303 of record type 9, by overriding the getters of
 * ValueDescriptions with fixed values. The text rule allows one or two digits. The value rule
 * treats the content as a String checked by Opaque, not by a range or a table. So digit length is
 * enforced here, but which numbers are valid is not.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_303_FSP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // One or two digits: 7 and 42 pass this rule, while 100 and any letter do not.
                return new CharacterConstraints(1, 2, new Numeric());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return PELSALIO.Library_AN.Enumerations.eCondition.Mandatory;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "EFS Feature Set Profile";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 303;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "FSP";
            }

        }
        public override uint RecordType
        {
            get
            {
                return 9;
            }

        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque with eValueType.String attaches no numeric bound to this item, even
                // though its characters are digits.
                return new ValueConstraints(eValueType.String,
                                        new Opaque());
            }

        }
    }
}
