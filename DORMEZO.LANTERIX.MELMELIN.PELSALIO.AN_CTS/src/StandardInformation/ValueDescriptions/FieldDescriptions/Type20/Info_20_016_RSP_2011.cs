using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20
{
  /// <summary>
  /// Class Info_20_016_RSP_2011
  /// </summary>
  public class Info_20_016_RSP_2011 : ValueDescriptions
  {
    #region Properties
    /// <summary>
    /// Gets the character format.
    /// </summary>
    /// <value>The character format.</value>
    public override CharacterConstraints CharFormat
    {
      get {
        // One or two digits, so the range below can never be exceeded by a longer number.
        return new CharacterConstraints(1, 2, new Numeric());
      }
    }

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints
    {
      get {
        // 1 to 99 inclusive, with the bounds passed as strings. 0 fits the digit format but fails
        // both the range and the positive-integer type.
        return new ValueConstraints(eValueType.PositiveInteger, new ValueTests.InclusiveRange("1", "99"));
      }
    }

    /// <summary>
    /// Gets the mnemonic.
    /// </summary>
    /// <value>The mnemonic.</value>
    public override string Mnemonic
    {
      get { return "RSP"; }
    }

    /// <summary>
    /// Gets the cond code.
    /// </summary>
    /// <value>The cond code.</value>
    public override eCondition CondCode
    {
      get { return eCondition.Mandatory; }
    }

    /// <summary>
    /// Gets the content description.
    /// </summary>
    /// <value>The content description.</value>
    public override string ContentDescription
    {
      get { return "Reference Segment Position"; }
    }

    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      // Record 20, field 16, the same pair Info_20_016_IPT_2011 reports.
      get { return 16; }
    }

    /// <summary>
    /// Gets the type of the field record.
    /// </summary>
    /// <value>The type of the field record.</value>
    public override uint RecordType
    {
      get { return 20; }
    }
    #endregion
  }
}
