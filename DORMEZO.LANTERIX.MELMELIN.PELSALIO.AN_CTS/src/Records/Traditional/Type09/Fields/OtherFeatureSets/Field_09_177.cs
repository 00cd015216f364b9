using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.OtherFeatureSets
{
  /// <summary>
  /// Declares only its description, mnemonic and condition; no content test is defined here, so
  /// only the base Test runs.
  /// </summary>
  public class Field_09_177 : TaggedField
  {
    #region Constructors

    public Field_09_177() : base() { }

    public Field_09_177(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Processing Algorithm";
      this.Mnemonic = "PAG";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
  }
}
