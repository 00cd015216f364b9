using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
  /// <summary>
  /// Capture date field setting metadata only; the date format is not checked in this class.
  /// </summary>
  public class Field_99_005 : TaggedField
  {
    #region Constructors

    public Field_99_005() : base() { }

    public Field_99_005(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Biometric Capture Date";
      this.Mnemonic = "BCD";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
  }
}
