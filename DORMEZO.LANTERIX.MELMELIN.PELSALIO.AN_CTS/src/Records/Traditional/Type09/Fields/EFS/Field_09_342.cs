using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
  // 342 EFS Creases And Linear Discontinuities. This Element Is Made Up Of The Following Sub Elements:
  // Number of Elements  	Name	                Condition
  //       1             Count                    1:M
  // 	   15            Crease/Discontiuity 	    1:M
  //     2             Ridge Disruption         Max of One
  //     2             Particulate Cause        Optional
  //     2             Uncertainty Dot          Max of One
  //     1?            Separated By             Conditional - Required If More Than One Creases And/Or Discontinuities Occur In One Image
  //     2             Localized To Codes       Required Only When Uncertainty Dot Is Present
  //     1?            Leading Terminator Code  Required Only When Uncertainty Dot Is Present
  //     1?            Trailing Terminator Code Required Only When Uncertainty Dot Is Present
  public class Field_09_342 : TaggedField
  {
    #region Constructors

    /// <summary>
    /// Only metadata is set; none of the sub element counts or conditions listed above are checked
    /// in this class, so they go untested here.
    /// </summary>
    public Field_09_342() : base() { }

    public Field_09_342(TaggedField baseField)
    : base(baseField)
    {
      this.ContentDescription = "Creases and Linear Discontinuities";
      this.Mnemonic = "CLD";
      // Condition Unknown, so this class makes no required or optional claim of its own.
      this.CondCode = eCondition.Unknown;
    }

    #endregion

  }
}
