using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
  public class Field_09_131 : TaggedField
  {
    #region Constructors

    public Field_09_131() : base() { }

    public Field_09_131(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "M1 Transmitted Horizontal Pixel Scale";
      this.Mnemonic = "THPS";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
    #region Testing Code

    /// <summary>
    /// Base checks run first, then the range test adds its result to the same Results list.
    /// </summary>
    public override void Test()
    {
      base.Test();

      // Accepts a value from 0 to 99999 inclusive; anything outside fails the field.
      Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99999, false));
    }

    #endregion
  }
}
