/*
 * Describes record type 9, field 126 (mnemonic CPI) as a mandatory field. Its characters are
 * checked by a Hexadecimal character type, and its value is typed as a string with an Opaque value
 * test. Every member is a read-only override of ValueDescriptions that returns a constant or a
 * freshly built object, so a caller can read them in any order and nothing is shared between
 * reads.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_126_CPI_2011 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // A new CharacterConstraints is built on each read, with 8 passed as both bounds and
            // Hexadecimal as the character type, so no two callers hold the same instance.
            get { return new CharacterConstraints.CharacterConstraints(8, 8, new Hexadecimal()); }
        }
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "CPI"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "CBEFF product identifier"; }
        }
        public override uint FieldNumber
        {
            get { return 126; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
