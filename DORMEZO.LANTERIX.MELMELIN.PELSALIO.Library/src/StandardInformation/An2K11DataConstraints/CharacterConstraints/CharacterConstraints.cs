/*
 * Holds a character-count range and a CharacterType in a form XmlSerializer can read and write.
 * The XmlInclude list lets the serializer handle each listed CharacterType subclass stored in
 * CharType, and the empty constructor is what the serializer calls before it sets the properties.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints
{
    [XmlInclude(typeof(AlphanumericSpecial))]
    [XmlInclude(typeof(CharTypeSpecial))]
    [XmlInclude(typeof(Hexadecimal))]
    [XmlInclude(typeof(Numeric))]
    [XmlInclude(typeof(NumericSpecial))]
    [XmlInclude(typeof(CharacterType))]
    [XmlInclude(typeof(Unicode))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(Binary))]
    [XmlInclude(typeof(Alphanumeric))]
    [XmlInclude(typeof(AlphabeticSpecial))]
    [XmlInclude(typeof(Alphabetic))]
    [XmlInclude(typeof(AsciiPrintable))]
    [XmlInclude(typeof(Base64))]
    public class CharacterConstraints
    {
        private uint min;
        private uint? max;
        private CharacterType charTypes;

        public CharacterConstraints()
        {
            
        }

        /// <summary>
        /// A max below min is raised to min, so (5, 3) stores 5 to 5; a null max stays null because
        /// comparing with null is false. Setting the properties directly skips this step.
        /// </summary>
        public CharacterConstraints(uint min, uint? max,CharacterType charType)
        {
            CharCountMin = min;
            CharCountMax = min > max ? min : max;
            CharType = charType;
        }

        public uint CharCountMin { get { return min; } set { min = value; } }
        public uint? CharCountMax { get { return max; } set { max = value; } }
        public CharacterType CharType { get { return charTypes; } set { charTypes = value; } }
    }
}
