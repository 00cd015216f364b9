using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_022_COM_2011
  /// </summary>
  /// <version>V0.01</version>
  public class Info_18_022_COM_2011 : Info_XX_020_COM_2011
  {
    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      // Everything except placement comes from Info_XX_020_COM_2011; this class only places it at
      // record 18, field 22.
      get { return 22; }
    }

    /// <summary>
    /// Gets the type of the field record.
    /// </summary>
    /// <value>The type of the field record.</value>
    public override uint RecordType
    {
      get { return 18; }
    }
  }
}
