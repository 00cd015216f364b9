/*
 * Describes a mandatory field of record type 16, field 11, that holds a compression algorithm
 * name. The character rule limits its length and character set, and no list of allowed values is
 * attached. All members are fixed overrides of the ValueDescriptions base, and each constraint
 * getter returns a new object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type16
{
    public class Info_16_011_CGA_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows a minimum of 3 and a maximum of 5 Alphanumeric characters, so a
                // two-character value is too short and a six-character one is too long.
                return new CharacterConstraints((uint) 3, (uint) 5, new Alphanumeric());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No MemberOf list is given, so this code does not fix which names count as
                // algorithms; only the character rule above narrows the value.
                return new ValueConstraints(eValueType.String, new Opaque());
            }//get
        }

        public override string Mnemonic
        {
            get { return "CGA"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Compression Algorithm"; }
        }

        public override uint FieldNumber
        {
            get { return 11; }
        }

        public override uint RecordType
        {
            get { return 16; }
        }
    }
}
