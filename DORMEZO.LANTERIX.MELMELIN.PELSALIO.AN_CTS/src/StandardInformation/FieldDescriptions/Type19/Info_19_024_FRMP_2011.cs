using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19
{
  /// <summary>
  /// Class Info_19_024_FRMP_2011
  /// </summary>
  public class Info_19_024_FRMP_2011 : Info_XX_024_FRMP_2011
  {
    #region Properties
    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints
    {
      get {
        // Codes 60 to 79 only. The type, field number and everything else not overridden here come
        // from Info_XX_024_FRMP_2011.
        List<string> tmpAnsList = Library.ListUtilities.GetStringListFromRange(60, 79);
        return new ValueConstraints(Library_AN.Values.eValueType.PositiveInteger, new ValueTests.MemberOf(tmpAnsList, false)); ;
      }
    }

    /// <summary>
    /// Gets the type of the field record.
    /// </summary>
    /// <value>The type of the field record.</value>
    public override uint RecordType
    {
      get { return 19; }
    }
    #endregion
  }
}
