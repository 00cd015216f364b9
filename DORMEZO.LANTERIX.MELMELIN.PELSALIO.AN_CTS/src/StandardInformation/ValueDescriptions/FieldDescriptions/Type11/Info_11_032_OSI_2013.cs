using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    /// <summary>
    /// Record type 11 form of OSI at field 32. The base constructor runs with no record type, but
    /// both overrides here replace what the base would report.
    /// </summary>
    public class Info_11_032_OSI_2013
        : Info_XX_998_OSI_2011
    {
        public override uint FieldNumber
        {
            get { return 032; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }

        public Info_11_032_OSI_2013(): base() { }
    }
    /// <summary>
    /// SIL within field 33 of record type 11. COM shares this field and record number, so only
    /// Mnemonic tells the two descriptions apart.
    /// </summary>
    public class Info_11_033_SIL_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus '|' only, from 1 to 4199999 characters in total. The separator is
                // the only non-digit allowed.
                return new CharacterConstraints.CharacterConstraints(1, 4199999, new CharacterConstraints.CharacterTypes.NumericSpecial(new byte[] { (byte)'|' }));
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Each '|'-separated entry must be a non-negative integer from 0 to 999999. For
            // example, "3|17|999999" passes, while "3|1000000" fails on the second entry.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.ListInclusiveRange("0", "999999", false, false, '|')); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "SIL"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Segment Identifier List"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 33; }
        }
    }
    /// <summary>
    /// COM comment within field 33 of record type 11, kept apart from SIL by Mnemonic.
    /// </summary>
    public class Info_11_033_COM_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character. No maximum length is given here, unlike the
                // fixed upper bounds on OCV and OSI.
                return new CharacterConstraints.CharacterConstraints(1, null, new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Opaque: free text with no value test beyond the character format.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "COM"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Dependent; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Comment"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 33; }
        }
    }
    /// <summary>
    /// VCI in field 34 of record type 11. It holds a single value, not a '|' list.
    /// </summary>
    public class Info_11_034_VCI_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Digits only, from 1 to 6 of them, which is exactly enough to reach 999999. A
                // seventh digit fails on length before the range test.
                return new CharacterConstraints.CharacterConstraints(1, 6, new CharacterConstraints.CharacterTypes.Numeric());
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // A single non-negative integer from 0 to 999999. For example, "000042" passes the
            // format, being six digits.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.InclusiveRange("0", "999999", false, false)); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "VCI"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Vocal Segment Quality Values"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 34; }
        }
    }
    /// <summary>
    /// SIL within field 35 of record type 11. It has the same rules as the field 33 SIL and is
    /// paired with PTY by field number.
    /// </summary>
    public class Info_11_035_SIL_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus '|', from 1 to 4199999 characters in total.
                return new CharacterConstraints.CharacterConstraints(1, 4199999, new CharacterConstraints.CharacterTypes.NumericSpecial(new byte[] { (byte)'|' }));
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Each '|'-separated entry must be from 0 to 999999.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.ListInclusiveRange("0", "999999", false, false, '|')); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "SIL"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Segment Identifier List"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 35; }
        }
    }
    /// <summary>
    /// PTY in field 35 of record type 11, kept apart from SIL by Mnemonic.
    /// </summary>
    public class Info_11_035_PTY_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one digit. Because '|' is not an allowed character, the value can only
                // ever be a single entry.
                return new CharacterConstraints.CharacterConstraints(1, 1, new CharacterConstraints.CharacterTypes.Numeric());
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The single digit must be from 1 to 9, so "0" passes the character format but fails
            // here.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.ListInclusiveRange("1", "9", false, false, '|')); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "PTY"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Priority"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 35; }
        }
    }
    /// <summary>
    /// SIL within field 36 of record type 11, which also holds TRN, LNG and PTT. Only Mnemonic
    /// distinguishes these four descriptions.
    /// </summary>
    public class Info_11_036_SIL_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Digits plus '|', from 1 to 4199999 characters in total.
                return new CharacterConstraints.CharacterConstraints(1, 4199999, new CharacterConstraints.CharacterTypes.NumericSpecial(new byte[] { (byte)'|' }));
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Each '|'-separated entry must be from 0 to 999999. For example, "0|5" passes.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.ListInclusiveRange("0", "999999", false, false, '|')); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "SIL"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Mandatory; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Segment Identifier List"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
    }
    /// <summary>
    /// TRN transcript text in field 36 of record type 11. It is Optional.
    /// </summary>
    public class Info_11_036_TRN_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character, with no maximum length given here.
                return new CharacterConstraints.CharacterConstraints(1, null, new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "TRN"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Transcript Text"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
    }
    /// <summary>
    /// LNG transcript language in field 36 of record type 11. It is Optional.
    /// </summary>
    public class Info_11_036_LNG_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Exactly three letters. For example, "en" fails on length before the table lookup
                // is made.
                return new CharacterConstraints.CharacterConstraints(3, 3, new CharacterConstraints.CharacterTypes.Alphabetic());
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The three letters must appear in the ISO 639-3 alpha-3 list. For example, "eng" is a
            // code in that list.
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>(StandardInformation.Tables.ISO_639_3.ListOfAlpha3, true, false)); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "LNG"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Transcript Language"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
    }
    /// <summary>
    /// PTT phonetic transcript in field 36 of record type 11. It has the same format and value
    /// rules as TRN.
    /// </summary>
    public class Info_11_036_PTT_2013 : ValueDescriptions
    {
        /// <summary>        /// Specifies the format of characters that make up a field./// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character, with no maximum length given here.
                return new CharacterConstraints.CharacterConstraints(1, null, new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        /// <summary>        /// Specifies the constraints the value of a field must meet.        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }
        /// <summary>        /// Gets the descriptor mnemonic for a value description.        /// </summary>
        public override string Mnemonic
        {
            get { return "PTT"; }
        }
        /// <summary>        /// Gets the Option Code mandated by the standard.        /// </summary>
        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }
        /// <summary>        /// Gets a textual description of the content the field describes.        /// </summary>
        public override string ContentDescription
        {
            get { return "Phonetic Transcript Text"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override uint FieldNumber
        {
            get { return 36; }
        }
    }
}
