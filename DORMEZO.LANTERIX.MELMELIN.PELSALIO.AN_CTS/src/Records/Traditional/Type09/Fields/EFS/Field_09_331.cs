using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  /// <summary>
  /// Minutiae field carrying metadata only; no content test is defined, so its contents are not
  /// validated here.
  /// </summary>
  public class Field_09_331 : TaggedField
  {
    #region Constructors

    public Field_09_331() : base() { }

    public Field_09_331(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Minutiae";
      this.Mnemonic = "MIN";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
  }
}
