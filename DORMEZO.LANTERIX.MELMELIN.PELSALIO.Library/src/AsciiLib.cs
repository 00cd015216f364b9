/*
 * Tests, converts and formats bytes as ASCII text. The named constants give the code values that
 * the tests compare against. Each All… method applies a single-byte test to every element and
 * returns true for a null or empty array. The To… and …ToNumber methods first reject null or empty
 * input, then parse the bytes as ASCII text with the framework's TryParse. FsGsRsUsCompress and
 * FsGsRsUsExpand convert between the brace tokens {FS}, {GS}, {RS} and {US} and the single
 * separator bytes 28 to 31.
 */
using System.Text;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

public static class AsciiLib {
  public const byte Ascii0 = 48;
  public const byte Ascii1 = 49;
  public const byte Ascii2 = 50;
  public const byte Ascii3 = 51;
  public const byte Ascii4 = 52;
  public const byte Ascii5 = 53;
  public const byte Ascii6 = 54;
  public const byte Ascii7 = 55;
  public const byte Ascii8 = 56;
  public const byte Ascii9 = 57;
  public const byte AsciiACK = 6;
  public const byte AsciiAt = 64;
  public const byte AsciiBackSlash = 92;
  public const byte AsciiBackTick = 96;
  public const byte AsciiBang = 33;
  public const byte AsciiBEL = 7;
  public const byte AsciiBS = 8;
  public const byte AsciiCAN = 24;
  public const byte AsciiColon = 58;
  public const byte AsciiComma = 44;
  public const byte AsciiCR = 13;
  public const byte AsciiDash = 45;
  public const byte AsciiDC1 = 17;
  public const byte AsciiDC2 = 18;
  public const byte AsciiDC3 = 19;
  public const byte AsciiDC4 = 20;
  public const byte AsciiDEL = 127;
  public const byte AsciiDLE = 16;
  public const byte AsciiEM = 25;
  public const byte AsciiEndOfText = 3;
  public const byte AsciiENQ = 5;
  public const byte AsciiEOT = 4;
  public const byte AsciiEquals = 61;
  public const byte AsciiESC = 27;
  public const byte AsciiETB = 23;
  public const byte AsciiFF = 12;
  public const byte AsciiForwardSlash = 47;
  public const byte AsciiFs = 28;
  public const byte AsciiGs = 29;
  public const byte AsciiHT = 9;
  public const byte AsciiLeftBrace = 123;
  public const byte AsciiLeftBracket = 91;
  public const byte AsciiLeftCarrot = 60;
  public const byte AsciiLF = 10;
  public const byte AsciiLowerA = 97;
  public const byte AsciiLowerB = 98;
  public const byte AsciiLowerC = 99;
  public const byte AsciiLowerD = 100;
  public const byte AsciiLowerF = 102;
  public const byte AsciiLowerG = 103;
  public const byte AsciiLowerI = 105;
  public const byte AsciiLowerO = 111;
  public const byte AsciiLowerX = 120;
  public const byte AsciiLowerZ = 122;
  public const byte AsciiNAK = 21;
  public const byte AsciiNUL = 0;
  public const byte AsciiPeriod = 46;
  public const byte AsciiPipe = 124;
  public const byte AsciiPlus = 43;
  public const byte AsciiRightCarrot = 62;
  public const byte AsciiRs = 30;
  public const byte AsciiSI = 15;
  public const byte AsciiSO = 14;
  public const byte AsciiSOH = 1;
  public const byte AsciiSpace = 32;
  public const byte AsciiStartOfText = 2;
  public const byte AsciiSUB = 26;
  public const byte AsciiSYN = 22;
  public const byte AsciiTilde = 126;
  public const byte AsciiUnderscore = 95;
  public const byte AsciiUpperA = 65;
  public const byte AsciiUpperC = 67;
  public const byte AsciiUpperD = 68;
  public const byte AsciiUpperF = 70;
  public const byte AsciiUpperG = 71;
  public const byte AsciiUpperI = 73;
  public const byte AsciiUpperM = 77;
  public const byte AsciiUpperN = 78;
  public const byte AsciiUpperO = 79;
  public const byte AsciiUpperT = 84;
  public const byte AsciiUpperX = 88;
  public const byte AsciiUpperZ = 90;
  public const byte AsciiUs = 31;
  public const byte AsciiVT = 11;

  /// <summary>
  /// A byte passes when its top bit is clear, so 0x41 passes and 0xC3 fails.
  /// </summary>
  public static bool All7Bit(byte[] array) {
    return NullOrEmpty(array) || array.ToList().All(b => (b & 128) <= 0);
  }

  public static bool AllAlphabetic(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(b => IsAlphabetic(b));

  public static bool AllAlphabetic(byte[] array, byte[] special) =>
    NullOrEmpty(array) || array.ToList().All(val => IsAlphabetic(val, special));

  public static bool AllAlphaLowerCase(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsAlphaLowerCase);

  public static bool AllAlphaNumeric(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(b => IsAlphaNumeric(b));

  public static bool AllAlphaNumeric(byte[] array, byte[] special) =>
    NullOrEmpty(array) || array.ToList().All(val => IsAlphaNumeric(val, special));

  public static bool AllAlphaUpperCase(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsAlphaUpperCase);

  public static bool AllCtrlChar(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsCtrl);

  public static bool AllHex(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsHex);

  public static bool AllHex(byte[] array, byte[] special) =>
    NullOrEmpty(array) || array.ToList().All(val => IsHex(val, special));

  public static bool AllNumeric(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsNumeric);

  public static bool AllNumeric(byte[] array, byte[] special) =>
    NullOrEmpty(array) || array.ToList().All(val => IsNumeric(val, special));

  public static bool AllPrintableAscii(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsPrintableAscii);

  public static bool AllPrintableAscii(byte[] array, byte[] special) =>
    NullOrEmpty(array) || array.ToList().All(val => IsPrintableAscii(val, special));

  public static bool AllPrintableAsciiUsRs(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsPrintableAsciiUsRs);

  public static bool AllPrintableAsciiUsRsGs(byte[] array) =>
    NullOrEmpty(array) || array.ToList().All(IsPrintableAsciiUsRsGs);

  /// <summary>
  /// Only digits and uppercase A to F pass AllHex, so "1f" is rejected before parsing while "1F"
  /// yields 31. More than eight hex digits overflow uint and make TryParse return false.
  /// </summary>
  public static bool AsciiBytesToNumber(byte[] array, out uint hexValue) {
    if (NullOrEmpty(array) || !AllHex(array)) {
      hexValue = 0;
      return false;
    }
    return uint.TryParse(ToString(array), System.Globalization.NumberStyles.HexNumber,
      System.Globalization.CultureInfo.CurrentCulture, out hexValue);
  }

  /// <summary>
  /// Null, empty or out-of-range input makes TryParse return false with output 0. This overload and
  /// the next share a name and differ only in the out type.
  /// </summary>
  public static bool AsciiEncodedHexStringToUint(string input, out uint output) {
    return uint.TryParse(input, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out output);
  }

  public static bool AsciiEncodedHexStringToUint(string input, out ulong output) {
    return ulong.TryParse(input, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out output);
  }

  /// <summary>
  /// Each char is cast to byte, keeping only its low 8 bits, so U+0100 becomes 0. Null input throws
  /// inside Select, which the catch turns into an empty array and false.
  /// </summary>
  public static bool CharactersInStringToAsciiBytes(string input, out byte[] output) {
    try {
      var intermediate = input.Select(c => (byte)c).ToArray();

      if (intermediate.Length != input.Length) {
        output = intermediate;
        return false;
      }

      output = input.Select(c => (byte)c).ToArray();

      return true;
    }
    catch (Exception) {
      output = Array.Empty<byte>();
      return false;
    }
  }

  /// <summary>
  /// Takes the first UTF-16 code unit of each non-empty string, so "AB" gives 65. Null or empty
  /// strings are skipped, and a null list ends in the catch with an empty list.
  /// </summary>
  public static List<int> CodePointValueFromStrings(List<string> strList) {
    var returnList = new List<int>();

    try {
      returnList = strList.Where(s => !string.IsNullOrEmpty(s)).Select(s => (int)s[0]).ToList();
    }
    catch (Exception) {
      return returnList;
    }

    return returnList;
  }

  /// <summary>
  /// Formats the number with invariant-culture digits, so 205 becomes the bytes 50, 48, 53.
  /// </summary>
  public static byte[] DigitsInNumberToAsciiBytes(uint number) {
    return number.ToString(System.Globalization.CultureInfo.InvariantCulture)
      .Select(c => (byte)c).ToArray();
  }

  /// <summary>
  /// Replaces the literal tokens with the single separator characters 28 to 31 before encoding.
  /// Encoding.ASCII turns any char above 127 into '?'.
  /// </summary>
  public static byte[] FsGsRsUsCompress(string str) {
    if (string.IsNullOrEmpty(str)) {
      return Array.Empty<byte>();
    }
    var strValue = new StringBuilder(str);
    strValue.Replace(@"{FS}", $"{(char)AsciiFs}");
    strValue.Replace(@"{GS}", $"{(char)AsciiGs}");
    strValue.Replace(@"{RS}", $"{(char)AsciiRs}");
    strValue.Replace(@"{US}", $"{(char)AsciiUs}");
    return Encoding.ASCII.GetBytes(strValue.ToString());
  }

  /// <summary>
  /// Decodes the bytes as ASCII, then replaces separator bytes with their brace tokens, so 65, 30,
  /// 66 gives "A{RS}B".
  /// </summary>
  public static string FsGsRsUsExpand(byte[] array) {
    if (NullOrEmpty(array)) {
      return string.Empty;
    }

    var returnValue = new StringBuilder(Encoding.ASCII.GetString(array));
    returnValue.Replace($@"{(char)AsciiFs}", @"{FS}");
    returnValue.Replace($@"{(char)AsciiGs}", @"{GS}");
    returnValue.Replace($@"{(char)AsciiRs}", @"{RS}");
    returnValue.Replace($@"{(char)AsciiUs}", @"{US}");

    return returnValue.ToString();

  }

  /// <summary>
  /// spacesAllowed defaults to true, so a plain call accepts a space as alphabetic.
  /// </summary>
  public static bool IsAlphabetic(byte b, bool spacesAllowed = true) {
    return b >= AsciiLowerA && b <= AsciiLowerZ || b >= AsciiUpperA && b <= AsciiUpperZ ||
           spacesAllowed && b == AsciiSpace;
  }

  /// <summary>
  /// The exception array is consulted only when the range and space tests fail, and it must not be
  /// null then.
  /// </summary>
  public static bool IsAlphabetic(byte b, byte[] exception, bool spacesAllowed = true) {
    return b >= AsciiLowerA && b <= AsciiLowerZ || b >= AsciiUpperA && b <= AsciiUpperZ ||
           spacesAllowed && b == AsciiSpace || exception.Contains(b);
  }

  public static bool IsAlphaLowerCase(byte b) {
    return b >= AsciiLowerA && b <= AsciiLowerZ;
  }

  public static bool IsAlphaLowerCaseRs(byte b) {
    return IsAlphaLowerCase(b) || b == AsciiRs;
  }

  public static bool IsAlphaNumeric(byte b, bool spacesAllowed = true) {
    return b >= Ascii0 && b <= Ascii9 || b >= AsciiLowerA && b <= AsciiLowerZ ||
           b >= AsciiUpperA && b <= AsciiUpperZ || spacesAllowed && b == AsciiSpace;
  }

  public static bool IsAlphaNumeric(byte b, byte[] exception, bool spacesAllowed = true) {
    return b >= Ascii0 && b <= Ascii9 || b >= AsciiLowerA && b <= AsciiLowerZ ||
           b >= AsciiUpperA && b <= AsciiUpperZ || spacesAllowed && b == AsciiSpace ||
           exception.Contains(b);
  }

  public static bool IsAlphaUpperCase(byte b) {
    return b >= AsciiUpperA && b <= AsciiUpperZ;
  }

  public static bool IsAlphaUpperCaseRs(byte b) {
    return IsAlphaUpperCase(b) || b == AsciiRs;
  }

  /// <summary>
  /// Passes false to IsAlphaNumeric so a space is accepted only through allowWhiteSpace. Line
  /// breaks are CR and LF.
  /// </summary>
  public static bool IsBase64(byte b, bool allowNewLines = false, bool allowWhiteSpace = false) {
    return IsAlphaNumeric(b, false) || b == (byte)'/' || b == (byte)'+' || b == (byte)'=' ||
           allowNewLines && IsLineBreak(b) || allowWhiteSpace && IsWhiteSpaceNoLineBreaks(b);
  }

  /// <summary>
  /// The control set is 0 to 1, 4 to 27 and 127, so STX, ETX and the separators 28 to 31 are not
  /// counted as control bytes.
  /// </summary>
  public static bool IsCtrl(byte b) {
    return b is <= 0x01 or (>= 0x04 and <= 0x1B) or 0x7F;
  }

  public static bool IsDigit(byte b) {
    return b >= Ascii0 && b <= Ascii9;
  }

  public static bool IsDigit(byte[] array) {
    return NullOrEmpty(array) || array.ToList().All(IsDigit);
  }

  public static bool IsDigitRs(byte b) {
    return IsDigit(b) || b == AsciiRs;
  }

  /// <summary>
  /// Covers the four separator codes 28 to 31.
  /// </summary>
  public static bool IsFsGsRsUs(byte b) {
    return b >= AsciiFs && b <= AsciiUs;
  }

  public static bool IsGsRsUs(byte b) {
    return b >= AsciiGs && b <= AsciiUs;
  }

  /// <summary>
  /// Only uppercase A to F count as hex letters here.
  /// </summary>
  public static bool IsHex(byte b) {
    return IsNumeric(b) || b >= AsciiUpperA && b <= AsciiUpperF;
  }

  public static bool IsHex(byte b, byte[] exceptions) {
    return IsNumeric(b) || b >= AsciiUpperA && b <= AsciiUpperF || exceptions.Contains(b);
  }

  public static bool IsLineBreak(byte b) {
    return b == AsciiLF || b == AsciiCR;
  }

  public static bool IsNumeric(byte b) {
    return b >= Ascii0 && b <= Ascii9;
  }

  public static bool IsNumeric(byte b, byte[] exceptions) {
    return b is >= Ascii0 and <= Ascii9 || exceptions.Contains(b);
  }

  public static bool IsPrintableAscii(byte b) {
    return b >= AsciiSpace && b <= AsciiTilde;
  }

  public static bool IsPrintableAscii(byte b, byte[] exceptions) {
    return b >= AsciiSpace && b <= AsciiTilde || exceptions.Contains(b);
  }

  public static bool IsPrintableAsciiRs(byte b) {
    return b >= AsciiSpace && b <= AsciiTilde || b == AsciiRs;
  }

  /// <summary>
  /// The second range adds the bytes 30 and 31, RS and US.
  /// </summary>
  public static bool IsPrintableAsciiUsRs(byte b) {
    return b >= AsciiSpace && b <= AsciiTilde || b is >= AsciiRs and <= AsciiUs;
  }

  public static bool IsPrintableAsciiUsRsGs(byte b) {
    return IsPrintableAscii(b) || IsGsRsUs(b);
  }

  public static bool IsStxEtx(byte b) {
    return b is AsciiStartOfText or AsciiEndOfText;
  }

  /// <summary>
  /// Unlike the All… methods, this one returns false for a null or empty array.
  /// </summary>
  public static bool IsStxEtx(byte[] array) {
    return !NullOrEmpty(array) && array.ToList().All(IsStxEtx);
  }

  /// <summary>
  /// The limit is 126, so DEL (127) counts as invalid.
  /// </summary>
  public static bool IsValidAscii(byte b) {
    return b <= AsciiTilde;
  }

  public static bool IsWhiteSpaceNoLineBreaks(byte b) {
    return b is AsciiHT or AsciiSpace;
  }

  public static bool NullOrEmpty<T>(T[] array) {
    return array == null || array.Length == 0;
  }

  /// <summary>
  /// Without allowNonPrintable, a single non-printable byte makes the whole result empty. Otherwise
  /// non-printable bytes, and by default the space, are rendered with Hex.NiceHexString, and every
  /// other byte becomes a one-character string.
  /// </summary>
  public static List<string> StringListFromAscii(List<byte> asciiList, bool allowNonPrintable = false,
                                         bool showHexForSpace = true) {
    var returnList = new List<string>();

    if (asciiList == null || asciiList.Count == 0) {
      return returnList;
    }

    if (!allowNonPrintable) {
      if (asciiList.ToList().Any(val => !IsPrintableAscii(val))) {
        return returnList;
      }
    }

    returnList.AddRange(asciiList.Select(val => {
      if (!IsPrintableAscii(val)) {
        return Hex.NiceHexString(val);
      }
      else {
        if (showHexForSpace && val == AsciiSpace) {
          return Hex.NiceHexString(val);
        }
        else {
          return Encoding.ASCII.GetString(new[] { val });
        }
      }
    }));

    return returnList;
  }

  /// <summary>
  /// Returns a single character when start equals end and it is printable. The byte 92 is added as
  /// a verbatim backslash string.
  /// </summary>
  public static List<string> StringRangeFromAscii(byte start, byte end) {
    List<string> stringList = new List<string>();

    if (start == end) {
      if (start is >= 32 and <= 126)
        stringList.Add(start.Equals(92) ? @"\" : Encoding.ASCII.GetString(new[] { start }));
      return stringList;
    }

    // Rejects a reversed range or any bound outside the printable range of 32 to 126, so 31 to 40
    // gives an empty list.
    if (end - start < 0 || start < 32 || end > 126) {
      return stringList;
    }

    // Because end is at most 126, incrementing start cannot wrap around, so the loop always ends.
    // For example, 48 to 50 gives "0", "1", "2".
    while (start <= end) {
      stringList.Add(start.Equals(92) ? @"\" : Encoding.ASCII.GetString(new[] { start }));
      start++;
    }

    return stringList;
  }

  public static bool ToDouble(byte[] array, out double dValue) {
    if (NullOrEmpty(array)) {
      dValue = 0;
      return false;
    }
    return double.TryParse(ToString(array), out dValue);
  }

  public static bool ToDoubleNumber(byte[] array, out double num) {
    if (NullOrEmpty(array)) {
      num = 0;
      return false;
    }
    return double.TryParse(ToString(array), out num);
  }

  /// <summary>
  /// IsDigit rejects signs and spaces before parsing, and values above 4294967295 make TryParse
  /// return false.
  /// </summary>
  public static bool ToNumber(byte[] array, out uint uValue) {
    if (NullOrEmpty(array) || !IsDigit(array)) {
      uValue = 0;
      return false;
    }

    return uint.TryParse(Encoding.ASCII.GetString(array), out uValue);
  }

  /// <summary>
  /// With no byte test, TryParse's default integer style accepts a leading sign and surrounding
  /// white space, so " -12" gives -12.
  /// </summary>
  public static bool ToSignedNumber(byte[] array, out int num) {
    if (NullOrEmpty(array)) {
      num = 0;
      return false;
    }
    return int.TryParse(ToString(array), out num);
  }

  public static bool ToSignedNumber64(byte[] array, out long num) {
    if (NullOrEmpty(array)) {
      num = 0;
      return false;
    }
    return long.TryParse(ToString(array), out num);
  }

  /// <summary>
  /// Bytes above 127 decode to '?' under Encoding.ASCII.
  /// </summary>
  public static string ToString(byte[] array) {
    return NullOrEmpty(array) ? string.Empty : Encoding.ASCII.GetString(array);
  }
}
