/*
 * Holds the length limits and character type that a value must meet, as a plain object that
 * XmlSerializer can read and write. The XmlInclude list names the CharacterType subclasses that
 * XmlSerializer will accept through the abstract CharType property, since it handles only the
 * derived types declared this way. The parameterless constructor is the one XmlSerializer needs.
 * The three-argument constructor corrects a maximum that is below the minimum.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints
{
    [XmlInclude(typeof(AsciiPrintable)), XmlInclude(typeof(ReservedCharacters)),
    XmlInclude(typeof(Unicode)), XmlInclude(typeof(Numeric)),
    XmlInclude(typeof(NumericSpecial)), XmlInclude(typeof(Alphabetic)),
    XmlInclude(typeof(Hexadecimal)), XmlInclude(typeof(AlphanumericSpecial)),
    XmlInclude(typeof(Alphanumeric)), XmlInclude(typeof(AlphabeticSpecial)),
    XmlInclude(typeof(Binary)), XmlInclude(typeof(CharTypeSpecial)),
    XmlInclude(typeof(Base64)), XmlInclude(typeof(CharacterType))]
    public class CharacterConstraints
    {
        #region Fields

        private uint charCountMin;
        /// <summary>
        /// Nullable, so a constraint can be built with no maximum at all.
        /// </summary>
        private uint? charCountMax;
        private CharacterType charType;
        #endregion
        
        #region Constructors
        public CharacterConstraints()
        {
        }

        public CharacterConstraints(uint min, uint? max, CharacterType charType)
        {
            CharCountMin = min;
            // A maximum below the minimum is raised to the minimum, and a null maximum stays null
            // because the lifted comparison with null is false: min 5, max 3 stores 5; min 5, max
            // null stores null.
            CharCountMax = min > max && max != null ? min : max;
            CharType = charType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Minimum number of characters allowed in a valid message.
        /// </summary>
        public uint CharCountMin
        {
            get { return charCountMin; }
            set { charCountMin = value; }
        }

        /// <summary>
        /// Maximum number of characters allowed in a valid message.
        /// </summary>
        public uint? CharCountMax
        {
            get { return charCountMax; }
            set { charCountMax = value; }
        }

        /// <summary>
        /// The general character type.
        /// </summary>
        public CharacterType CharType
        {
            get { return charType; }
            set { charType = value; }
        }
        #endregion
    }
}
