/*
 * Describes a type field fixed at exactly three bytes. After the base checks, and only when
 * OverrideData is null, Test records an L1 "Value" result from AssertTest.Opaque, which is given
 * no data, so this class does not judge the bytes' content.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class BiometricType : Field
{
  public BiometricType()
  {
    FieldName = "Biometric Type";
    MinLength = 3u;
    MaxLength = 3u;
    SpecialType = eSpecial.None;
  }

  public BiometricType(byte[] data, ulong index) : this() => Data = Parse(data, index);

  public override void Test()
  {
    base.Test();
    if (OverrideData != null)
    {
      return;
    }

    Results.Add(Value());
  }

  private static Result Value() => AssertTest.Opaque(eLevel.L1, "Value", "");
}
