using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  // 320 Cores. This Element Is Made Up Of The Following Sub Elements:
  // Number Of Elements  Name                Condition
  //       1       	      Count               1:M
  // 	     4       	    Core X, Y,Angle,Type  1:M
  //       1              Separated By        Conditional - Required If More Than One Core Occurs In One Image
  public class Field_09_320 : TaggedField
  {
    #region Constructors

    /// <summary>
    /// The sub elements listed above are not tested in this class; it sets description, mnemonic
    /// and condition only.
    /// </summary>
    public Field_09_320() : base() { }

    public Field_09_320(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Cores";
      this.Mnemonic = "COR";
      // Unknown condition, so no required or optional rule is applied from here.
      this.CondCode = eCondition.Unknown;
    }

    #endregion
  }
}
