using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
  /// <summary>
  /// Class Info_20_003_CAR_2011
  /// </summary>
  public class Info_20_003_CAR_2011 : ValueDescriptions
  {
    #region Properties
    /// <summary>
    /// Gets the character format.
    /// </summary>
    /// <value>The character format.</value>
    public override CharacterConstraints CharFormat
    {
      get {
        // Exactly one letter.
        return new CharacterConstraints(1, 1, new Alphabetic());
      }
    }

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints
    {
      get {
        // Only S, D or M is accepted; any other single letter passes the character format but
        // fails membership.
        List<string> tmpAnsList = new List<string> { "S", "D", "M" };
        return new ValueConstraints(eValueType.String, new ValueTests.MemberOf(tmpAnsList, false));
      }
    }

    /// <summary>
    /// Gets the mnemonic.
    /// </summary>
    /// <value>The mnemonic.</value>
    public override string Mnemonic
    {
      get { return "CAR"; }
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
      // The label keeps the SRN mnemonic as it stands.
      get { return "SRN Cardinality"; }
    }

    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      get { return 3; }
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
