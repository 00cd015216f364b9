/*
 * Describes a one-byte data type field of the header, parsed from a byte array at a given index.
 * Unless OverrideData is set, Test adds one L1 "Value" result built by AssertTest.Opaque, and that
 * call is never given the field's bytes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class BiometricDataType : Field
{
  public BiometricDataType()
  {
    FieldName = "Biometric Data Type";
    MinLength = 1u;
    MaxLength = 1u;
    SpecialType = eSpecial.None;
  }

  public BiometricDataType(byte[] data, ulong index) : this() => Data = Parse(data, index);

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
