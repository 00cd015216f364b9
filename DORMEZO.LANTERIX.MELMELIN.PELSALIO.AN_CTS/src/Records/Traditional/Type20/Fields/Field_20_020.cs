using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
  public class Field_20_020 : TaggedField
  {
    #region Constructors

    public Field_20_020() : base() { }

    public Field_20_020(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Comment";
      this.Mnemonic = "COM";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
    #region Testing Code

    public override void Test()
    {
      base.Test();
      // Allows 1 to 126 characters, so an empty comment fails as well as one over 126.
      Results.Add(FieldLevelTests.CharCountRange(this, 1, 126, false));
    }

    #endregion
  }
}
