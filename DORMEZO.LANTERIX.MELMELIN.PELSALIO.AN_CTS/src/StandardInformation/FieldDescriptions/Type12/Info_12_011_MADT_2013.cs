/*
 * Describes the record 12, field 11 item with mnemonic MADT as Dependent free text: Unicode
 * characters and an opaque string value. Nothing is cached; every getter returns a value computed
 * on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_011_MADT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A first count of 1 and a null second count, as in TADT and TTET; a new
                // CharacterConstraints is made on each read.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        
        public override string Mnemonic
        {
            get
            {
                return "MADT";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                // Dependent, unlike MARC in the same field, which is Mandatory.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Mouth Data - Additional Descriptive Text";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            // Field 11 also holds MARC, MDRR, MDR and their Niem variants, so record and field
            // number alone match several descriptions; Mnemonic separates them.
            get { return 11; }
        }
    }
}
