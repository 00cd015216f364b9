using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_023_LEPD_2011
  /// </summary>
  public class Info_18_023_LEPD_2011 : ValueDescriptions
  {
    #region Properties
    /// <summary>
    /// Gets the character format.
    /// </summary>
    /// <value>The character format.</value>
    public override CharacterConstraints CharFormat
    {
      // Base64 text of at least 2 characters; null is passed as the maximum length, so no upper
      // length is set here.
      get {
        return new CharacterConstraints(2, null, new Base64());
      }
    }

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints
    {
      // The Opaque test adds no value rule of its own, so the Base64 character format above is the
      // only content check this class defines.
      get {
        return new ValueConstraints(eValueType.String, new ValueTests.Opaque());
      }
    }

    /// <summary>
    /// Gets the mnemonic.
    /// </summary>
    /// <value>The mnemonic.</value>
    public override string Mnemonic
    {
      get { return "LEPD"; }
    }

    /// <summary>
    /// Gets the cond code.
    /// </summary>
    /// <value>The cond code.</value>
    public override eCondition CondCode
    {
      // Mandatory here. Info_18_023_LES_2011 has the same format and the same record and field
      // numbers but is optional.
      get { return eCondition.Mandatory; }
    }

    /// <summary>
    /// Gets the content description.
    /// </summary>
    /// <value>The content description.</value>
    public override string ContentDescription
    {
      get { return "Ladder Electropherogram Data"; }
    }

    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      // Record 18, field 23, the same pair Info_18_023_LES_2011 reports. The two classes differ
      // only in mnemonic, condition and label.
      get { return 23; }
    }

    /// <summary>
    /// Gets the type of the field record.
    /// </summary>
    /// <value>The type of the field record.</value>
    public override uint RecordType
    {
      get { return 18; }
    }
    #endregion
  }
}
