namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11
{
    /// <summary>
    /// Separator and marker bytes of the traditional encoding.
    /// </summary>
    public static class Constants
    {
        public const byte FS = 0x1C;
        public const byte GS = 0x1D;
        public const byte RS = 0x1E;
        public const byte US = 0x1F;
        public const byte ZERO = 0x30;
        public const byte COLON = 0x3A;
    }

    /// <summary>
    /// ASCII separator characters.
    /// </summary>
    public enum eASCII : byte
    {
        FS = 0x1C,
        GS = 0x1D,
        RS = 0x1E,
        US = 0x1F
    }

    public static class Globals
    {
        public const string EmptyString = "";
    }

    /// <summary>
    /// Tells which numeric kind a boxed value is, so a value test can read the data the same way.
    /// </summary>
    public static class Utility
    {
        public static bool IsSignedInteger(System.ValueType value)
        {
            return value is sbyte || value is short || value is int || value is long;
        }

        public static bool IsDecimal(System.ValueType value)
        {
            return value is float || value is double || value is decimal;
        }
    }
}
