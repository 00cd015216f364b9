using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20
{
  /// <summary>
  /// Class Info_20_019_TIS_2011
  /// </summary>
  public class Info_20_019_TIS_2011 : ValueDescriptions
  {
    #region Properties
    /// <summary>
    /// Gets the character format.
    /// </summary>
    /// <value>The character format.</value>
    public override CharacterConstraints CharFormat
    {
      get {
        // Exactly 12 characters, made of digits, ':' and '.'. A wrong length fails here before the
        // pattern test.
        return new CharacterConstraints(12, 12, new NumericSpecial(new byte[] { (byte)':', (byte)'.' }));
      }
    }

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints
    {
      get {
        // The pattern and its description come in pairs from RegExTests; changing one without the
        // other leaves the failure message out of step with the check.
        Tests.RegExTests tmpTest = new Tests.RegExTests();
        return new ValueConstraints(eValueType.String, new ValueTests.RegEx(tmpTest.regex_20_019_TIS, tmpTest.desc_20_019_TIS));
      }
    }

    /// <summary>
    /// Gets the mnemonic.
    /// </summary>
    /// <value>The mnemonic.</value>
    public override string Mnemonic
    {
      get { return "TIS"; }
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
      get { return "Time Index Start"; }
    }

    /// <summary>
    /// Gets the number of the field.
    /// </summary>
    /// <value>The field number.</value>
    public override uint FieldNumber
    {
      // Field 19 of record 20, as the class name also says.
      get { return 19; }
    }

    /// <summary>
    /// Gets the type of the field record.
    /// </summary>
    /// <value>The type of the field record.</value>
    public override uint RecordType
    {
      get { return 20; }
    }

    /// <summary>
    /// Gets a value indicating whether [allow leading zeros].
    /// </summary>
    /// <value><c>true</c> if [allow leading zeros]; otherwise, <c>false</c>.</value>
    public override bool AllowLeadingZeros
    {
      get
      {
        // True because a fixed 12-character value can begin with zero digits, and this keeps a
        // leading '0' from being treated as a fault.
        return true;
      }
    }

    #endregion
  }
}
