/*
 * Holds the character-count bounds and the allowed character type for a record or field. The
 * XmlInclude list lets XmlSerializer write and read the CharType property as any of the listed
 * concrete types.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13DataConstraints.CharacterConstraints
{
    /// <summary>
    /// Data size constraints for top-level record types and individual fields.
    /// </summary>
    [XmlInclude(typeof(Binary))]
    [XmlInclude(typeof(NumericSpecial))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Unicode))]
    [XmlInclude(typeof(Alphanumeric))]
    [XmlInclude(typeof(AlphabeticSpecial))]
    [XmlInclude(typeof(AlphanumericSpecial))]
    [XmlInclude(typeof(AsciiPrintable))]
    [XmlInclude(typeof(Base64))]
    [XmlInclude(typeof(Alphabetic))]
    [XmlInclude(typeof(CharacterType))]
    [XmlInclude(typeof(CharTypeSpecial))]
    [XmlInclude(typeof(Hexadecimal))]
    [XmlInclude(typeof(Numeric))]
    public class CharacterConstraints
    {
        /// <summary>
        /// Parameterless constructor needed by XmlSerializer.
        /// </summary>
        public CharacterConstraints() { }
        public CharacterConstraints(uint min, uint? max, CharacterType charType)
        {
            CharCountMin = min;
            // Raises a maximum below the minimum to the minimum, so min 5 with max 3 gives 5. A
            // null max compares as false and stays null.
            CharCountMax = min > max ? min : max;
            CharType = charType;
        }

        public uint CharCountMin { get; set; }

        /// <summary>
        /// Null means no upper bound was given.
        /// </summary>
        public uint? CharCountMax { get; set; }

        public CharacterType CharType { get; set; }
    }
}
