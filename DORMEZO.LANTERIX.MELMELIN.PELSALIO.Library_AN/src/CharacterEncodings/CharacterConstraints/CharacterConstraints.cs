/*
 * Holds one set of limits for a value: a minimum character count, an optional maximum count, and a
 * CharacterType that decides which bytes are allowed. The XmlInclude attributes list the
 * CharacterType subclasses so that XmlSerializer can write and read a CharType of any of those
 * concrete types through this property. The parameterless constructor is the one the serializer
 * uses. The three-argument constructor also corrects a maximum that is below the minimum.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints
{
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Base64))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharacterType))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphanumeric))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.AlphabeticSpecial))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.AlphanumericSpecial))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.AsciiPrintable))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Binary))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Hexadecimal))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.CharTypeSpecial))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.NumericSpecial))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.ReservedCharacters))]
    public class CharacterConstraints
    {
        #region Public Properties

        // Nullable. The constructor keeps a null maximum as null whatever the minimum is.
        public uint? CharCountMax
        {
            get;
            set;
        }

        // Unsigned, so a minimum can never be negative.
        public uint CharCountMin
        {
            get;
            set;
        }

        // Abstract type, so the concrete subclass decides which bytes and strings pass.
        public CharacterType CharType
        {
            get;
            set;
        }

        #endregion

        #region Public Constructors

        public CharacterConstraints()
        {
        }

        public CharacterConstraints(uint min, uint? max, CharacterType charType)
        {
            CharCountMin = min;
            // A maximum below the minimum is raised to it, so min 5 and max 3 give max 5, while
            // min 5 and max 8 stay 8. With max null the lifted comparison is false, so null is
            // kept.
            CharCountMax = (min > max) ? min : max;
            CharType = charType;
        }

        #endregion
    }
}
