using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type19
{
  /// <summary>
  /// Class Info_19_019_FRSP_2011
  /// </summary>
  public class Info_19_019_FRSP_2011 : ValueDescriptions
  {
    #region Properties
    /// <summary>
    /// Gets the character format.
    /// </summary>
    /// <value>The character format.</value>
    public override CharacterConstraints CharFormat
    {
      get {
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
        // The accepted range is 64 to 73 inclusive, ten positions. The bounds are passed as
        // strings, and the two-digit format above already rejects anything over 99.
        return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("64", "73"));
      }
    }

    /// <summary>
    /// Gets the mnemonic.
    /// </summary>
    /// <value>The mnemonic.</value>
    public override string Mnemonic
    {
      get { return "FRSP"; }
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
      get { return "Friction Ridge Segment Position"; }
    }

    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      // Field 19 of record 19. The 2013 segment-position class uses field 21 and a different set
      // of codes.
      get { return 19; }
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
