using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
    /// <summary>
    /// Anything that holds one value as encoded bytes and can read it as text or a number.
    /// </summary>
    public interface IHasValue
    {
        byte[] RawBytes { get; }
        CharacterEncoding.eCharacterEncoding SpecifiedCharacterEncoding { get; }
        bool HasLeadingOrTrailingWhiteSpace { get; }
        bool HasValue { get; }
        bool ValueContainsNoLeadingZeroNumbers { get; }
        string GetValueString(bool allowWhiteSpace = true);
        uint GetValueLength(bool preserveWhiteSpace = true);
        bool GetValueUint(out uint uintValue, bool preserveWhiteSpace = true);
        bool GetValueDouble(out double doubleValue, bool preserveWhiteSpace = true);
    }
}
