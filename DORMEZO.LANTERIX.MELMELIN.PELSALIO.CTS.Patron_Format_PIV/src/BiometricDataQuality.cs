/*
 * Checks a one-byte quality field of the header by reading the byte as a signed integer and
 * accepting -2, -1 or 0 to 100. Each test run adds one L1 "Value" result, unless OverrideData is
 * set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class BiometricDataQuality : Field
{
  public BiometricDataQuality()
  {
    FieldName = "Biometric Data Quality";
    MinLength = 1u;
    MaxLength = 1u;
    SpecialType = eSpecial.None;
  }

  public BiometricDataQuality(byte[] data, ulong index) : this() => Data = Parse(data, index);

  /// <summary>
  /// The template byte 50 lies inside the accepted range, so a default field passes Value.
  /// </summary>
  public override void GetTemplate() => Data = [50];

  /// <summary>
  ///   Tests the Biometric Data Quality value at the offset part of the Patron Header.
  /// </summary>
  public override void Test()
  {
    base.Test();
    if (OverrideData != null)
    {
      return;
    }

    Results.Add(Value());
  }

  private Result Value()
  {
    ByteUtilities.SignedValue(Data, out int value);
    // The range pattern includes both ends, -2 and 100. A value such as 101 or -3 falls through to
    // the Error result.
    if (value is >= -2 and <= 100)
    {
      return new Result(
        eLevel.L1,
        "Value",
        eResult.Ok,
        $"Value {value} is within valid range (-2 to 100)");
    }

    return new Result(
      eLevel.L1,
      "Value",
      eResult.Error,
      $"Value {value} is not -2, -1, or 0 to 100");
  }
}
