using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20
{
  /// <summary>
  /// Class Info_20_017_SHPS_2011
  /// </summary>
  public class Info_20_017_SHPS_2011 : Info_XX_016_SHPS_2011
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Info_20_017_SHPS_2011" /> class.
    /// </summary>
    public Info_20_017_SHPS_2011() : base(20) { }

    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      // Record type 20 goes to the shared base through the constructor. Only the field number, 17,
      // is set here, and it differs from the number in the base class name.
      get { return 17; }
    }
  }
}
