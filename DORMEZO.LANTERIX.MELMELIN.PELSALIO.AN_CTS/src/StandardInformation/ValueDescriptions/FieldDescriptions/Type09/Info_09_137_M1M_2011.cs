/*
 * Describes record type 9, field 137 (mnemonic M1M) as a mandatory non-negative integer. The value
 * is a single Numeric character limited to an inclusive range of 0 to 2. Several descriptions in
 * this folder share field number 137 and are told apart by their Mnemonic.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_137_M1M_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // Only "0", "1" and "2" pass. A single digit such as "3" meets the one-character
            // Numeric format but fails this range.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "2")); }
        }
        public override string Mnemonic
        {
            get { return "M1M"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Minutia Type"; }
        }
        public override uint FieldNumber
        {
            get { return 137; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
