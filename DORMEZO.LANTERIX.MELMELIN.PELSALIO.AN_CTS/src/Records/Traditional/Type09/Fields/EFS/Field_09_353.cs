using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  // 353 EFS Examiner Analysis Assessment. The User Can Optionally Put Examiner Comments About The Latent Into This Field.
  public class Field_09_353 : TaggedField
  {
    #region Constructors

    /// <summary>
    /// Declares its description, mnemonic and condition only; the comment text is not checked here,
    /// so any content passes beyond base tests.
    /// </summary>
    public Field_09_353() : base() { }

    public Field_09_353(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Examiner Analysis Assessment";
      this.Mnemonic = "EAA";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
  }
}
