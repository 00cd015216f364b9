/*
 * Describes a four-byte reserved field. After the base checks, and unless OverrideData is set,
 * Test adds one L1 "Value" result from AssertTest.Equal, which is handed the field's Data together
 * with the value 0u to compare against.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class Reserved : Field
{
  public Reserved()
  {
    FieldName = "Reserved";
    MinLength = 4u;
    MaxLength = 4u;
    SpecialType = eSpecial.None;
  }

  public Reserved(byte[] data, ulong index) : this() => Data = Parse(data, index);

  public override void Test()
  {
    base.Test();
    if (OverrideData != null)
    {
      return;
    }

    Results.Add(Value());
  }

  private Result Value() => AssertTest.Equal(eLevel.L1, "Value", Data, 0u, true);
}
