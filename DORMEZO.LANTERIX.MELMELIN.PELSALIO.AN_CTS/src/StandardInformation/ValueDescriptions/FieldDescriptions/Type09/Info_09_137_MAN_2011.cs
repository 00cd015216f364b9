/*
 * Describes record type 9, field 137 (mnemonic MAN) as a mandatory positive integer. The value has
 * one to four Numeric characters within an inclusive range of 1 to 9999. It shares field number
 * 137 with the M1M, MAV, MXC, MYC and QOM descriptions and differs from them in Mnemonic.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_137_MAN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 4, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // The lower bound of 1 rejects "0" even though it is a valid one-digit Numeric string.
            // "9999" fills all four characters and is the top of the range.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999")); }
        }
        public override string Mnemonic
        {
            get { return "MAN"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Minutia Index Number"; }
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
