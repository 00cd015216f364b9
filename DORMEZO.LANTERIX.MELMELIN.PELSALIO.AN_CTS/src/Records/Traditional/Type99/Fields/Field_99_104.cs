using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99.Fields
{
  // 104 BFT BDB Format Type. This Field Contains The BDBs Six Byte Format Type.
  public class Field_99_104 : TaggedField
  {
    #region Constructors

    /// <summary>
    /// The six byte length stated above is not checked; only metadata is set here.
    /// </summary>
    public Field_99_104() : base() { }

    public Field_99_104(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "BDB Format Type";
      this.Mnemonic = "BFT";
      this.CondCode = eCondition.Unknown;
    }

    #endregion
  }
}
