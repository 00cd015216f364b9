using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional
{
    using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
  #region Using Directives

  using System;
  using System.Linq;
  using System.Text;
  using System.Collections.Generic;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Cts;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

  #endregion

  /// <summary>
  /// Builds Result objects for generic conformance checks. A failed check is reported as
  /// NOT_APPLICABLE rather than as a distinct failure value, and every check is at EXACT_MATCH
  /// level unless a level is passed in.
  /// </summary>
  public class GenericTests
  {

    #region Generic Tests That Correspond To No Type in Standard

    /// <summary>
    ///   2013 Standard - InfoItemCountMandatoryAndOptional - Information Item Index = {1, N}
    ///   2011 Standard - InfoItemCountMandatoryAndOptional - Information Item Index = {1, N}
    ///   2010 Standard - InfoItemCountMandatoryAndOptional - Information Item Index = {1, N}
    /// </summary>
    /// <param name="subfield"></param>
    /// <param name="totInfoItems"></param>
    /// <param name="testName"></param>
    /// <param name="optionalIdxs"></param>
    /// <param name="additionalOptionalRequired"></param>
    /// <returns></returns>
    public Result InfoItemCountMandatoryAndOptional(ISubField subfield, uint totInfoItems, string testName, List<uint> optionalIdxs = null, uint additionalOptionalRequired = 0)
    {
      string comment;

      if (subfield == null) { comment = string.Format("No Data Found"); return new Result(eLevel.L1, testName, eResult.Error, comment); }

      int numIInfoItemsFound = subfield.InformationItems.Count;

      // When totInfoItems is 0, the check passes only if the subfield has no items. The separator
      // counts below are item count minus one: for example, 3 items found against 5 required
      // reports "Found 2 Of 4".
      if (totInfoItems == 0) { comment = string.Format("Found {0} Information Items When 0 Required", numIInfoItemsFound); return new Result(eLevel.L1, testName, numIInfoItemsFound == 0 ? eResult.Ok : eResult.Error, comment); }
      else if (numIInfoItemsFound < totInfoItems) { comment = string.Format("Found {0} Of {1} Required Information Item Separators (Information Item Separators Shall Always Be Present, Even For Missing Data)", numIInfoItemsFound - 1, totInfoItems - 1); return new Result(eLevel.L1, testName, eResult.Error, comment); }
      else if (numIInfoItemsFound > totInfoItems) { comment = string.Format("Found {0} Information Items When {1} Required", numIInfoItemsFound, totInfoItems); return new Result(eLevel.L1, testName, eResult.Error, comment); }
      else if (optionalIdxs != null && optionalIdxs.ToList().Any(idx => idx < 1 || idx > totInfoItems)) { return null; }

      uint mandatoryFound = 0, optionalFound = 0, itemIdx = 0;

      // Walks every item by 0-based index while the messages and optionalIdxs use 1-based
      // positions: itemIdx 0 is position 1. Optional items that are empty are skipped; the first
      // empty mandatory item stops the check there.
      while (itemIdx < numIInfoItemsFound)
      {
        bool tempIsNull = subfield.GetInformationItemAt((int)itemIdx).InformationItemIsNullOrEmpty();

        if (optionalIdxs != null && optionalIdxs.Contains((uint)(itemIdx + 1))) { if (!tempIsNull) { optionalFound++; } }
        else { if (tempIsNull) { comment = string.Format("Mandatory Information Item At Position {0} Has No Data Present", itemIdx + 1); return new Result(eLevel.L1, testName, eResult.Error, comment); } mandatoryFound++; }
        itemIdx++;
      }

      int numMinOptional = optionalIdxs == null ? 0 : optionalIdxs.Count;
      // Assumes every entry of optionalIdxs is a distinct position. If a position is listed twice,
      // the optional count grows and the mandatory count shrinks, although the loop above counts
      // each item only once.
      int numMinMandatory = numIInfoItemsFound - numMinOptional;

      string optionalMessage = numMinOptional == 0 ? string.Empty : string.Format("{0} Of {1} Optional Present", optionalFound, numMinOptional);
      string mandatoryMessage = numMinMandatory == 0 ? string.Empty : string.Format("{0} Of {1} Mandatory Present", mandatoryFound, numMinMandatory);

      bool needAnd = optionalMessage.Length > 0 && mandatoryMessage.Length > 0;

      comment = string.Format("{0}{1}{2}", mandatoryMessage, (needAnd) ? ", and " : string.Empty, optionalMessage);

      eResult result = eResult.Ok;

      // This runs after the comment is built, so the extra sentence is appended to the full
      // mandatory/optional text. Only non-empty optional items count toward
      // additionalOptionalRequired; mandatory items never do.
      if (additionalOptionalRequired != 0)
      {
        // must do this last!
        comment = string.Format("{0}. At least {1} of the Optional Information Items must be present.", comment, additionalOptionalRequired);

        if (optionalFound < additionalOptionalRequired) { result = eResult.Error; }
      }

      return new Result(eLevel.L1, testName, result, comment);
    }

    #region Wrappers

    /// <summary>
    ///   2013 Standard - InfoItemCountAllOptional - Information Item Index = {1, N}
    ///   2011 Standard - InfoItemCountAllOptional - Information Item Index = {1, N}
    ///   2010 Standard - InfoItemCountAllOptional - Information Item Index = {1, N}
    /// </summary>
    /// <param name="subfield"></param>
    /// <param name="numOptional"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result InfoItemCountAllOptional(ISubField subfield, uint numOptional, string testName)
    {
      // Marks positions 1..numOptional as optional, so the mandatory count becomes zero and only
      // the optional message is produced.
      List<uint> optionalIdxs = ListUtilities.GetListFromRange(1, numOptional);

      return InfoItemCountMandatoryAndOptional(subfield, numOptional, testName, optionalIdxs);
    }

    /// <summary>
    ///   2013 Standard - InfoItemCountAllMandatory - Information Item Index = {1, N}
    ///   2011 Standard - InfoItemCountAllMandatory - Information Item Index = {1, N}
    ///   2010 Standard - InfoItemCountAllMandatory - Information Item Index = {1, N}
    /// </summary>
    /// <param name="subfield"></param>
    /// <param name="numMandatory"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result InfoItemCountAllMandatory(ISubField subfield, uint numMandatory, string testName)
    {
      // With no optionalIdxs, every item up to numMandatory must hold data.
      return InfoItemCountMandatoryAndOptional(subfield, numMandatory, testName);
    }

    /// <summary>
    ///   2013 Standard - InfoItemCountMandatoryAndMinimumTags - Information Item Index = {1, N}
    ///   2011 Standard - InfoItemCountMandatoryAndMinimumTags - Information Item Index = {1, N}
    ///   2010 Standard - InfoItemCountMandatoryAndMinimumTags - Information Item Index = {1, N}
    /// </summary>
    /// <param name="subfield"></param>
    /// <param name="minTagsRequired"></param>
    /// <param name="testName"></param>
    /// <param name="mandatoryIdxs"></param>
    /// <returns></returns>
    public Result InfoItemCountMandatoryAndMinimumTags(ISubField subfield, uint minTagsRequired, string testName, List<uint> mandatoryIdxs = null)
    {
      string comment;

      if (subfield == null) { comment = string.Format("No Data Found"); return new Result(eLevel.L1, testName, eResult.Error, comment); }

      int numIInfoItemsFound = subfield.InformationItems.Count;
      bool metMinimumCount;

      // A minimum of 0 passes only when no items are present, which mirrors the exact count check
      // rather than acting as "no minimum".
      if (minTagsRequired == 0) { comment = string.Format("Found {0} Information Items When 0 Required", numIInfoItemsFound); metMinimumCount = numIInfoItemsFound == 0; }
      else if (numIInfoItemsFound < minTagsRequired) { comment = string.Format("Found {0} Information Item Separators, When At Least {1} Required (Information Item Separators Shall Always Be Present, Even For Missing Data)", numIInfoItemsFound - 1, minTagsRequired - 1); metMinimumCount = false; }
      else { comment = string.Format("Found {0} Information Item Separators, When At Least {1} Required", numIInfoItemsFound - 1, minTagsRequired - 1); metMinimumCount = true; }

      uint mandatoryFound = 0, itemIdx = 0;

      while (itemIdx < numIInfoItemsFound)
      {
        bool tempIsNull = subfield.GetInformationItemAt<InformationItem>((int)itemIdx).InformationItemIsNullOrEmpty();
 
        // Counts only listed positions that hold data. Listing a position twice means
        // mandatoryFound can never reach the list count, so the check fails.
        if (mandatoryIdxs != null && mandatoryIdxs.Contains((uint)(itemIdx + 1))) { if (!tempIsNull) { mandatoryFound++; } }

        itemIdx++;
      }

      int numMinMandatory = mandatoryIdxs == null ? 0 : mandatoryIdxs.Count;

      string mandatoryMessage = numMinMandatory == 0 ? string.Empty : string.Format("{0} Of {1} Mandatory Present", mandatoryFound, numMinMandatory);

      // Both conditions must hold: the minimum item count is met, and every listed mandatory
      // position holds data.
      eResult result = metMinimumCount && mandatoryFound == numMinMandatory ? eResult.Ok : eResult.Error;

      // When mandatoryIdxs is null or empty, mandatoryMessage is empty and the comment ends in a
      // trailing ", and ".
      comment = string.Format("{0}, and {1}", comment, mandatoryMessage);

      return new Result(eLevel.L1, testName, result, comment);
    }

    #endregion

    #endregion

    #region Char Type

    /// <summary>
    /// Builds a short label such as "CharType AN", or "CharType ANS" when special is set. BINARY
    /// and UNICODE ignore special, and unknown types give the bare "CharType".
    /// </summary>
    public string GetCharTypeDescription(eCharType charType, bool special = false)
    {
      StringBuilder message = new StringBuilder("CharType");

      switch (charType)
      {
        case eCharType.Alpha:
          return special ? message.Append(" AS").ToString() : message.Append(" A").ToString();
        case eCharType.AlphaNumeric:
          return special ? message.Append(" ANS").ToString() : message.Append(" AN").ToString();
        case eCharType.Binary:
          return message.Append(" B").ToString();
        case eCharType.Hex:
          return special ? message.Append(" HS").ToString() : message.Append(" H").ToString();
        case eCharType.Numeric:
          return special ? message.Append(" NS").ToString() : message.Append(" N").ToString();
        case eCharType.Ascii:
          return special ? message.Append(" ASCII Special").ToString() : message.Append(" ASCII").ToString();
        case eCharType.Unicode:
          return message.Append(" U").ToString();
        default:
          return message.ToString();
      }
    }

    /// <summary>
    ///   2013 Standard - CharType On All Data - Information Item Index = {1, N}
    ///   2011 Standard - CharType On All Data - Information Item Index = {1, N}
    ///   2010 Standard - CharType On All Data - Information Item Index = {1, N}
    ///   
    ///   NOTE:  This functionality does not cover all charType instances 
    /// </summary>
    /// <param name="ii"></param>
    /// <param name="charType"></param>
    /// <param name="testName"></param>
    /// <param name="special"></param>
    /// <returns></returns>
    public Result CharType(IInformationItem ii, eCharType charType, string testName, byte[] special = null)
    {
      string comment = string.Empty;

      eResult result = eResult.Ok;

      // The 2013 standard takes spaces out of the alphabetic and alphanumeric sets. The other
      // versions use the Ascii.All* helpers and comment text that include spaces.
      bool is2013StandardVersion = TraditionalCts.StandardInfo is AnsiPelsalioStandardInfo2013;

      if (ii == null || ii.Data.IsNullOrEmpty()) { comment = string.Format("Cannot Test Character Type (Empty Data)"); result = eResult.Error; return new Result(eLevel.L1, testName, result, comment); }

      byte[] data = ii.Data;

      bool hasSpecial = !special.IsNullOrEmpty();

      // Joins each byte's numeric value, not its character, because Aggregate adds a byte to a
      // string. For example, bytes 45 and 46 give "4546" in the comment.
      string specialChars = special == null ? string.Empty : special.Aggregate(string.Empty, (current, sValid) => current + sValid);

      bool testResults;

      switch (charType)
      {
        case eCharType.Alpha:

          if (!is2013StandardVersion)
          {
            testResults = hasSpecial ? Ascii.AllAlphabetic(data, special) : Ascii.AllAlphabetic(data);
            comment = string.Format("The character type of the value present shall be {0}.", hasSpecial ? string.Format("Alphabetic Special, including the 26 English letters (upper and lower case), spaces, and the special characters (not including outermost parentheses): ({0})", specialChars) : "Alphabetic, including the 26 English letters (upper and lower case) and spaces");
          }
          else
          {
            // Checks each byte one at a time with the flag passed as false. The comment text below
            // describes this as the set without spaces.
            testResults = hasSpecial ? data.ToList().All(b => Ascii.IsAlphabetic(b, special, false)) : data.ToList().All(b => Ascii.IsAlphabetic(b, false));
            comment = string.Format("The character type of the value present shall be {0}.", hasSpecial ? string.Format("Alphabetic Special, including the 26 English letters (upper and lower case) and the special characters (not including outermost parentheses): ({0})", specialChars) : "Alphabetic, including the 26 English letters (upper and lower case)");
          }

          if (!testResults) { result = eResult.Error; }

          break;

        case eCharType.AlphaNumeric:

          if (!is2013StandardVersion)
          {
            testResults = hasSpecial ? Ascii.AllAlphaNumeric(data, special) : Ascii.AllAlphaNumeric(data);
            comment = string.Format("The character type of the value present shall be {0}.", hasSpecial ? string.Format("Alphanumeric Special, including the 26 English letters (upper and lower case), spaces, numeric digits 0 through 9, and the special characters (not including outermost parentheses): ({0})", specialChars) : "Alphanumeric, including the 26 English letters (upper and lower case), spaces, and numeric digits 0 through 9");
          }
          else
          {
            testResults = hasSpecial ? data.ToList().All(b => Ascii.IsAlphaNumeric(b, special, false)) : data.ToList().All(b => Ascii.IsAlphaNumeric(b, false));
            comment = string.Format("The character type of the value present shall be {0}.", hasSpecial ? string.Format("Alphanumeric Special, including the 26 English letters (upper and lower case), numeric digits 0 through 9, and the special characters (not including outermost parentheses): ({0})", specialChars) : "Alphanumeric, including the 26 English letters (upper and lower case), and numeric digits 0 through 9");
          }

          if (!testResults) { result = eResult.Error; }

          break;
        case eCharType.Hex:

          testResults = hasSpecial ? Ascii.AllHex(data, special) : Ascii.AllHex(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Hex (0x30-0x39, 0x41-0x46) Or Special." : "Data Type Is Hex (0x30-0x39, 0x41-0x46).";

          break;
        case eCharType.Numeric:

          testResults = hasSpecial ? Ascii.AllNumeric(data, special) : Ascii.AllNumeric(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Numeric (0x30-0x39) Or Special." : "Data Type Is Numeric (0x30-0x39).";

          break;
        case eCharType.Ascii:

          testResults = hasSpecial ? Ascii.AllPrintableAscii(data, special) : Ascii.AllPrintableAscii(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Alpha/Numeric/Special (0x20-0x7E) Or Special." : "Data Type Is Alpha/Numeric/Special (0x20-0x7E).";

          break;
        // UNICODE and BINARY are not checked for content. They give an Opaque result whether or
        // not data is present, because the empty check above returns first.
        case eCharType.Unicode:

          return Opaque(testName);

        case eCharType.Binary:

          return Opaque(testName);

        default:
          // A character type not handled here fails, with an empty comment.
          result = eResult.Error;
          break;
      }

      return new Result(eLevel.L1, testName, result, comment);
    }

    /// <summary>
    ///   2013 Standard - CharType On Partial Data - Information Item Index = {1, N}
    ///   2011 Standard - CharType On Partial Data - Information Item Index = {1, N}
    ///   2010 Standard - CharType On Partial Data - Information Item Index = {1, N}
    ///  
    ///   NOTE:  This functionality does not cover all charType instances 
    /// </summary>
    /// <param name="data"></param>
    /// <param name="charType"></param>
    /// <param name="testName"></param>
    /// <param name="special"></param>
    /// <returns></returns>
    public Result CharType(byte[] data, eCharType charType, string testName, byte[] special = null)
    {
      string comment = string.Empty;

      eResult result = eResult.Ok;

      // The null test is redundant with IsNullOrEmpty but keeps the null case explicit. Empty data
      // cannot be typed and is reported as NOT_APPLICABLE.
      if (data == null || data.IsNullOrEmpty()) { comment = string.Format("Cannot Test Character Type (Empty Data)"); result = eResult.Error; return new Result(eLevel.L1, testName, result, comment); }

      bool hasSpecial = !special.IsNullOrEmpty();

      bool testResults;

      switch (charType)
      {
        case eCharType.Alpha:

          testResults = hasSpecial ? Ascii.AllAlphabetic(data, special) : Ascii.AllAlphabetic(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Alphabetic (0x41-0x5A, 0x61-0x7A, or 0x20) Or Special" : "Data Type Is Alphabetic (0x41-0x5A, 0x61-0x7A, or 0x20).";

          break;
        case eCharType.AlphaNumeric:

          testResults = hasSpecial ? Ascii.AllAlphaNumeric(data, special) : Ascii.AllAlphaNumeric(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Alphanumeric (0x20, 0x30-0x39, 0x41-0x5A, or 0x61-0x7A) Or Special." : "Data Type Is Alphanumeric (0x20, 0x30-0x39, 0x41-0x5A, or 0x61-0x7A).";

          break;
        case eCharType.Hex:

          testResults = hasSpecial ? Ascii.AllHex(data, special) : Ascii.AllHex(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Hex (0x30-0x39, 0x41-0x46) Or Special." : "Data Type Is Hex (0x30-0x39, 0x41-0x46).";

          break;
        case eCharType.Numeric:

          testResults = hasSpecial ? Ascii.AllNumeric(data, special) : Ascii.AllNumeric(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Numeric (0x30-0x39) Or Special." : "Data Type Is Numeric (0x30-0x39).";

          break;
        case eCharType.Ascii:

          testResults = hasSpecial ? Ascii.AllPrintableAscii(data, special) : Ascii.AllPrintableAscii(data);

          if (!testResults) { result = eResult.Error; }

          comment = hasSpecial ? "Data Type Is Alpha/Numeric/Special (0x20-0x7E) Or Special." : "Data Type Is Alpha/Numeric/Special (0x20-0x7E).";

          break;
        case eCharType.Unicode:

          return Opaque(testName);

        case eCharType.Binary:

          return Opaque(testName);

        default:
          result = eResult.Error;
          break;
      }

      return new Result(eLevel.L1, testName, result, comment);
    }

    #endregion

    #region Char Count

    /// <summary>
    ///   2013 Standard - CharCountEquals Field - Information Item Index = {1, N}
    ///   2011 Standard - CharCountEquals Field - Information Item Index = {1, N}
    ///   2010 Standard - CharCountEquals Field - Information Item Index = {1, N}
    /// </summary>
    /// <param name="infoItem"></param>
    /// <param name="val"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result CharCountEquals(IInformationItem infoItem, uint val, string testName)
    {
      // A null item counts as length 0, so a required count of 0 passes for a missing item.
      uint len = infoItem == null ? 0 : infoItem.Length;

      return AssertTest.Equal(eLevel.L1, testName, len, val);
    }

    /// <summary>
    ///   2013 Standard - CharCountEquals Raw - Information Item Index = {1, N}
    ///   2011 Standard - CharCountEquals Raw - Information Item Index = {1, N}
    ///   2010 Standard - CharCountEquals Raw - Information Item Index = {1, N}
    /// </summary>
    /// <param name="data"></param>
    /// <param name="val"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result CharCountEquals(byte[] data, uint val, string testName)
    {
      int len = data == null ? 0 : data.Length;

      return AssertTest.Equal(eLevel.L1, testName, len, val);
    }

    /// <summary>
    ///   2013 Standard - CharCountRange Field - Information Item Index = {1, N}
    ///   2011 Standard - CharCountRange Field - Information Item Index = {1, N}
    ///   2010 Standard - CharCountRange Field - Information Item Index = {1, N}
    /// </summary>
    /// <param name="infoItem"></param>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result CharCountRange(IInformationItem infoItem, uint min, uint max, string testName)
    {
      uint len = infoItem == null ? 0 : infoItem.Length;

      return AssertTest.InclusiveRange(eLevel.L1, testName, len, min, max);
    }

    /// <summary>
    ///   2013 Standard - CharCountRange Raw - Information Item Index = {1, N}
    ///   2011 Standard - CharCountRange Raw - Information Item Index = {1, N}
    ///   2010 Standard - CharCountRange Raw - Information Item Index = {1, N}
    /// </summary>
    /// <param name="data"></param>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result CharCountRange(byte[] data, uint min, uint max, string testName)
    {
      // A null array counts as length 0, which passes only when min is 0.
      int len = data == null ? 0 : data.Length;

      return AssertTest.InclusiveRange(eLevel.L1, testName, len, min, max);
    }

    /// <summary>
    ///   2013 Standard - CharCountGreaterThanEqual Field - Information Item Index = {1, N}
    ///   2011 Standard - CharCountGreaterThanEqual Field - Information Item Index = {1, N}
    ///   2010 Standard - CharCountGreaterThanEqual Field - Information Item Index = {1, N}
    /// </summary>
    /// <param name="infoItem"></param>
    /// <param name="val"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result CharCountGreaterThanEqual(IInformationItem infoItem, uint val, string testName)
    {
      uint len = infoItem == null ? 0 : infoItem.Length;

      return AssertTest.GreaterThanEqual(eLevel.L1, testName, len, val);
    }

    #endregion

    #region Values

    /// <summary>
    ///   2013 Standard - InfoItemNotNullOrEmpty - Information Item Index = {1, N}
    ///   2011 Standard - InfoItemNotNullOrEmpty - Information Item Index = {1, N}
    ///   2010 Standard - InfoItemNotNullOrEmpty - Information Item Index = {1, N}
    /// </summary>
    /// <param name="item"></param>
    /// <param name="level"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result InfoItemNotNullOrEmpty(IInformationItem item, eLevel level, string testName)
    {
      if (item == null || item.Data.IsNullOrEmpty())
      {
        string comment = string.Format("Cannot Test Value (Empty)");

        return new Result(level, testName, eResult.Error, comment);
      }

      return new Result(level, testName, eResult.Ok, string.Empty);
    }

    /// <summary>
    ///   2013 Standard - MemberOf - Information Item Index = {1, N}
    ///   2011 Standard - MemberOf - Information Item Index = {1, N}
    ///   2010 Standard - MemberOf - Information Item Index = {1, N}
    /// </summary>
    /// <param name="item"></param>
    /// <param name="valid"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result ValueMemberOf(IInformationItem item, string[] valid, string testName)
    {
      // Empty or missing data gives the NOT_APPLICABLE result from InfoItemNotNullOrEmpty, and no
      // membership test runs.
      Result result = InfoItemNotNullOrEmpty(item, eLevel.L1, testName);

      if (result.Results != eResult.Ok) { return result; }

      string val = item.GetValueString();

      return AssertTest.MemberOf(eLevel.L1, testName, val, valid);
    }

    /// <summary>
    ///   Local Date Format Check
    /// </summary>
    /// <param name="item"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result ValueIsValidLocalDate(IInformationItem item, string testName)
    {
      Result result = InfoItemNotNullOrEmpty(item, eLevel.L1, testName);

      if (result.Results != eResult.Ok) { return result; }

      string val = item.GetValueString();

      string comment = string.Format("{0} is Valid Local Date Format", val);

      // The display text comes from GetValueString, while the parse uses DataString. The comment
      // states "is Valid" even when the result is NOT_APPLICABLE.
      eResult testResults = DateTimeUtils.IsLocalDate(item.DataString) ? eResult.Ok : eResult.Error;

      return new Result(eLevel.L1, testName, testResults, comment);
    }

    /// <summary>
    ///   UTC Format Check
    /// </summary>
    /// <param name="item"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result ValueIsValidUTC(IInformationItem item, string testName)
    {
      string comment;

      // Unlike the local date check, this dereferences item with no null guard, so callers must
      // not pass null.
      if (item.Data.IsNullOrEmpty()) { comment = string.Format("Cannot Test Value (Empty)"); return new Result(eLevel.L1, testName, eResult.Error, comment); }

      string val = item.GetValueString();

      comment = string.Format("{0} is Valid UTC Format", val);

      eResult testResults = DateTimeUtils.IsUTC(item.DataString) ? eResult.Ok : eResult.Error;

      return new Result(eLevel.L1, testName, testResults, comment);
    }

    #endregion

    #region Generic Utility

    /// <summary>
    ///   2013 Standard - Opaque - Information Item Index = {1, N}
    ///   2011 Standard - Opaque - Information Item Index = {1, N}
    ///   2010 Standard - Opaque - Information Item Index = {1, N}
    /// </summary>
    /// <param name="testName"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    public Result Opaque(string testName = "Value", string message = "")
    {
      return AssertTest.Opaque(eLevel.L1, testName, message);
    }

    /// <summary>
    ///   2013 Standard - Reserved - Information Item Index = {1, N}
    ///   2011 Standard - Reserved - Information Item Index = {1, N}
    ///   2010 Standard - Reserved - Information Item Index = {1, N}
    /// </summary>
    /// <param name="description"></param>
    /// <returns></returns>
    public Result Reserved(string description = "")
    {
      // Only an empty description gets the default text. Every Reserved result is NOT_APPLICABLE,
      // which means any field routed here fails.
      string message = description == string.Empty ? "This field is reserved and shall not be present." : description;

      return new Result(eLevel.L1, "Reserved", eResult.Error, message);
    }

    /// <summary>
    ///   2013 Standard - Legacy - Information Item Index = {1, N}
    ///   2011 Standard - Legacy - Information Item Index = {1, N}
    ///   2010 Standard - Legacy - Information Item Index = {1, N}
    /// </summary>
    /// <param name="testType"></param>
    /// <returns></returns>
    public Result Legacy(string testType = "Legacy")
    {
      // Legacy fields give ABORT rather than NOT_APPLICABLE, so they stay separate from deprecated
      // fields.
      return new Result(eLevel.L1, testType, eResult.Warning, "Valid in previous versions of the standard--only valid when transmitting information stored prior to the adoption of this version of the standard.");
    }

    /// <summary>
    ///   2013 Standard - Deprecated - Information Item Index = {1, N}
    ///   2011 Standard - Deprecated - Information Item Index = {1, N}
    ///   2010 Standard - Deprecated - Information Item Index = {1, N}
    /// </summary>
    /// <param name="testType"></param>
    /// <returns></returns>
    public Result Deprecated(string testType = "Deprecated")
    {
      return new Result(eLevel.L1, testType, eResult.Error, "Valid in previous versions of the standard--not valid for applications claiming conformance to this version of the standard.");
    }

    /// <summary>
    ///   2013 Standard - Char Type Not Reserved - Information Item Index = {1, N}
    /// </summary>
    /// <param name="data"></param>
    /// <param name="testName"></param>
    /// <returns></returns>
    public Result CharTypeNotReserved(byte[] data, string testName = "Reserved Character Types")
    {
      // Empty or null data passes. Any field, group, record or unit separator byte, or any STX or
      // ETX byte, fails.
      eResult testResults = data.IsNullOrEmpty() ? eResult.Ok : data.ToList().Any(Ascii.IsFsGsRsUs) || data.ToList().Any(Ascii.IsStxEtx) ? eResult.Error : eResult.Ok;

      if (testResults == eResult.Error) { return new Result(eLevel.L1, testName, testResults, "Must Not Contain Reserved Bytes From Table 93"); }

      return new Result(eLevel.L1, testName, testResults, string.Empty);
    }

    #endregion

  }
}
