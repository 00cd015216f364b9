using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
  /// <summary>
  /// This is the class that represents information about LPST field 
  /// for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LPST_2013 : ValueDescriptions
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      {
        // No upper length bound (null) and any Unicode character, as for the other descriptive
        // texts of field 49.
        return new CharacterConstraints(1, null, new Unicode()); 
      }
    }

    /// <summary>
    /// Gets the standard defined value constraints for the 'CharFormat' field.
    /// </summary>
    public override ValueConstraints ValueConstraints 
    {
      get 
      { 
        // Opaque, so the surface table used by LPSL is not applied to this text.
        return new ValueConstraints(eValueType.String, new Opaque()); 
      }
    }

    /// <summary>
    /// Gets the mnemonic for this field.  You can instantiate this class and then pass the
    /// mnemonic to the AnsiPelsalioDictionary.Retrieve() function to obtain the same instance.
    /// </summary>
    public override string Mnemonic
    {
      // Must stay distinct from LPSL, since both share field 49 and differ only in mnemonic and
      // rules.
      get { return "LPST"; }
    }

    /// <summary>
    /// Gets a value indicating whether this field is Mandatory or Optional.
    /// </summary>
    public override eCondition CondCode 
    {
      // Dependent, while the coded surface list LPSL is Optional.
      get { return eCondition.Dependent; }
    }

    /// <summary>
    /// Gets a description of the field's content.
    /// </summary>
    public override string ContentDescription 
    {
      get { return "Lip Print Surface Descriptive Text"; }
    }

    /// <summary>
    /// Gets the field number for this object.
    /// </summary>
    public override uint FieldNumber
    {
      get { return 49; }
    }

    /// <summary>
    /// Gets the record type that this field belongs to.
    /// </summary>
    public override uint RecordType
    {
      get { return 10; }
    }
  }
}
