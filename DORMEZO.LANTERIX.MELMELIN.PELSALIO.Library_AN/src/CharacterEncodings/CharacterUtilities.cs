namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings
{
    /// <summary>
    /// Named characters that character constraints list as allowed specials.
    /// </summary>
    public static class CharacterUtilities
    {
        /// <summary>
        /// U+002D HYPHEN-MINUS.
        /// </summary>
        public const char HyphenMinus = '-';
    }
}
