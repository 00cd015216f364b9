using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type19
{
  /// <summary>
  /// Class Info_19_003_IMP_2011
  /// </summary>
  public class Info_19_003_IMP_2011 : Info_XX_003_IMP_2011
  {
    #region Properties
    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints
    {
      get {
        // The accepted range is 28 to 31 inclusive, four values, with the bounds passed as
        // strings. The rest is inherited from Info_XX_003_IMP_2011.
        return new ValueConstraints(Enumerations.eValueType.PositiveInteger, new ValueTests.InclusiveRange("28", "31")); ;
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
