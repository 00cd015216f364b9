/*
 * Gives the character and value rules for the subfields of record type 11, field 27, one class per
 * Mnemonic. It follows the same pattern as field 26: constant overrides of ValueDescriptions, with
 * new constraint objects built on every property read.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using System;
    using System.Collections.Generic;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Same rules as COM in field 26; only FieldNumber and the description text differ.
    /// </summary>
    public class Info_11_027_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        public override string Mnemonic { get { return "COM"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Comments"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 27; } }
    }

    public class Info_11_027_DAU_2013 : ValueDescriptions
    {
        /// <summary>
        /// The text is capped by the same 300 as TMD in field 26, and it is Dependent rather than
        /// Optional like COM.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 300, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        public override string Mnemonic { get { return "DAU"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Diarization Authority Organization Name"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 27; } }
    }

    public class Info_11_027_DII_2013 : ValueDescriptions
    {
        /// <summary>
        /// Allows exactly one Numeric character, and the value test on the next line narrows it
        /// further to the listed strings.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Numeric()); } }
        /// <summary>
        /// MemberOf compares against the strings "0" and "1". Any other single digit, such as "2",
        /// passes the character rule above but is not in the list.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(new List<String>() { "0", "1" }, false)); } }
        public override string Mnemonic { get { return "DII"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Diarization Indicator"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 27; } }
    }
}
