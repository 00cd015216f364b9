/*
 * Describes field 104 of record type 99 as a fixed set of properties that the validation code
 * reads through the ValueDescriptions base: character format, value type with its value test,
 * mnemonic, condition code and description text. Every property is computed on read, and the class
 * keeps no state of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type99
{
    public class Info_99_104_BFT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Each read returns a new CharacterConstraints built from 4U, 4U and a Hexadecimal
        /// character type, so changing a returned object has no effect on later reads.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints CharFormat { get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(4U, new uint?(4U), new Hexadecimal()); } }
        /// <summary>
        /// Pairs the hexadecimal value type with an Opaque test, which is also newly built on every
        /// read.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints { get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints(eValueType.Hexadecimal, new Opaque()); } }
        public override string Mnemonic { get { return "BFT"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "BDB Format Type"; } }
        public override uint RecordType { get { return 99; } }
        public override uint FieldNumber { get { return 104; } }
    }
}
