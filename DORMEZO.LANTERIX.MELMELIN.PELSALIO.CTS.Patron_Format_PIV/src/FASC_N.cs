/*
 * Describes the FASC-N field, held at exactly 25 bytes by equal minimum and maximum lengths. After
 * base.Test, and only without OverrideData, Test adds an L1 "Value" result through
 * AssertTest.Opaque, which receives no field data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class FASC_N : Field
{
  public FASC_N()
  {
    FieldName = "FASC-N";
    MinLength = 25u;
    MaxLength = 25u;
    SpecialType = eSpecial.None;
  }

  public FASC_N(byte[] data, ulong index) : this() => Data = Parse(data, index);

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
