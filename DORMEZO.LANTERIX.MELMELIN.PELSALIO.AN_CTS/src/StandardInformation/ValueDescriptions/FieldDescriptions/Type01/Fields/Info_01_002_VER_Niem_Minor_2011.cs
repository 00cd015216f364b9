/*
 * Describes a second variant of the same field: record type 1, field number 2, mnemonic VER and
 * mandatory, with the content described as the minor version. It differs from the 2011 VER class
 * only in the two-digit format, the expected value "00" and the description, so the two classes
 * share one mnemonic and one field number.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01.Fields
{
    public class Info_01_002_VER_Niem_Minor_2011 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Both arguments are 2, matching the two characters of "00".
                return new CharacterConstraints.CharacterConstraints(2, 2, new Numeric());
            }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Kept as a string so that both zeros count; the false flag is the same as in the
                // 2011 VER class.
                return new ValueConstraints.ValueConstraints(eValueType.String,
                    new Equals("00", false));
            }
        }

        public override string Mnemonic
        {
            get { return "VER"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Version Number-Minor"; }
        }

        public override uint FieldNumber
        {
            get { return 2; }
        }

        public override uint RecordType
        {
            get { return 1; }
        }
    }
}
