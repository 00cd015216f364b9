/*
 * Describes an 18-byte creator field whose minimum and maximum length are both 18. When
 * OverrideData is unset, Test appends an L1 "Value" result from AssertTest.Opaque with empty text,
 * and the field's bytes are not passed to that call.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class Creator : Field
{
  public Creator()
  {
    FieldName = "Creator";
    MinLength = 18u;
    MaxLength = 18u;
    SpecialType = eSpecial.None;
  }

  public Creator(byte[] data, ulong index) : this() => Data = Parse(data, index);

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
