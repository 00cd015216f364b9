/*
 * Describes the character and value rules for record type 11, field 26, with one class per
 * subfield. Each class overrides the abstract members of ValueDescriptions with constant answers.
 * Every class reports the same RecordType and FieldNumber, so the Mnemonic string is what tells
 * them apart. Each property getter builds a new CharacterConstraints or ValueConstraints object on
 * every read, so nothing is shared between calls or instances, and a caller that changes a
 * returned object does not affect the next read. The subfields fall into free text (Unicode with
 * Opaque), bounded numbers, a separated number list, and fixed-width numeric strings checked by
 * Complex.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    /// <summary>
    /// Free-text subfield: unlike the numeric subfields below, its value test is given no bound,
    /// list or separator.
    /// </summary>
    public class Info_11_026_COM_2013 : ValueDescriptions
    {
        /// <summary>
        /// The second argument is null here, where bounded subfields such as TMD pass a number like
        /// 300.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        public override string Mnemonic { get { return "COM"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Comment"; } }

        /// <summary>
        /// RecordType and FieldNumber are identical in every class of this file, so a lookup keyed
        /// only on these two values cannot tell the subfields apart without Mnemonic as well.
        /// </summary>
        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_RET_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Numeric()); } }
        /// <summary>
        /// The bound "2" is passed as a string even though the value type is PositiveInteger, as
        /// are all bounds in this file. GreaterThan receives true as its flag, while the
        /// InclusiveRange tests below receive false for both of theirs.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("2", true)); } }
        public override string Mnemonic { get { return "RET"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Relative End Time"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_RST_2013 : ValueDescriptions
    {
        /// <summary>
        /// The second argument, 11, matches the eleven digits of the upper bound "99999999999" that
        /// InclusiveRange receives on the next line, so the two numbers should be kept in step if
        /// either changes.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 11, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999999999", false, false)); } }
        public override string Mnemonic { get { return "RST"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Relative Start Time"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_SID_2013 : ValueDescriptions
    {
        /// <summary>
        /// As with RST, the second argument matches the bound: 6 is the digit count of "600000" on
        /// the next line.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 6, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "600000", false, false)); } }
        public override string Mnemonic { get { return "SID"; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Segment Identifier"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_TRK_2013 : ValueDescriptions
    {
        /// <summary>
        /// The byte for '|' is given to NumericSpecial, and the same character is the last argument
        /// to ListInclusiveRange on the next line. Changing one without the other would make the
        /// character check and the list check disagree about that character.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 49994, new NumericSpecial(new byte[] { (byte)'|' })); } }
        /// <summary>
        /// Uses NonNegativeInteger with a lower bound of "0", whereas RST and SID use
        /// PositiveInteger with "1".
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListInclusiveRange("0", "9999", false, false, '|')); } }
        public override string Mnemonic { get { return "TRK"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Track and Channel Number List"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_TDT_2013 : ValueDescriptions
    {
        /// <summary>
        /// The equal arguments 8 and 8 are shared only with ORD, while TST, TET, SRT and END pass
        /// 14 and 14. All six use Numeric characters with a String value type and a Complex test
        /// that takes no arguments, so only the character rule here fixes their length and digits.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(8, 8, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Complex()); } }
        public override string Mnemonic { get { return "TDT"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Tagged Date"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_TST_2013 : ValueDescriptions
    {
        /// <summary>
        /// Same shape as TDT, but with 14 and 14 in place of 8 and 8; TET, SRT and END repeat this
        /// exact character and value setup.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(14, 14, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Complex()); } }
        public override string Mnemonic { get { return "TST"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Tagged Start Time"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_TET_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(14, 14, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Complex()); } }
        public override string Mnemonic { get { return "TET"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Tagged End Time"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_ORD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(8, 8, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Complex()); } }
        public override string Mnemonic { get { return "ORD"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Original Recording Date"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_SRT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(14, 14, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Complex()); } }
        public override string Mnemonic { get { return "SRT"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Segment Recording Start Time"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_END_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(14, 14, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Complex()); } }
        public override string Mnemonic { get { return "END"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Segment Recording End Time"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    public class Info_11_026_TMD_2013 : ValueDescriptions
    {
        /// <summary>
        /// TMD shares Unicode with Opaque with COM and TCOM, but only TMD passes 300 as the second
        /// argument, and it is Dependent where COM and TCOM are Optional.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 300, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        public override string Mnemonic { get { return "TMD"; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        public override string ContentDescription { get { return "Time Source Description Text"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }

    /// <summary>
    /// Apart from Mnemonic and ContentDescription, TCOM's rules are identical to COM's, so any
    /// value accepted by one passes the same checks in the other.
    /// </summary>
    public class Info_11_026_TCOM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new Opaque()); } }
        public override string Mnemonic { get { return "TCOM"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Timing Comments"; } }

        public override uint RecordType { get { return 11; } }
        public override uint FieldNumber { get { return 26; } }
    }
}
