using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
  /// <summary>
  /// This is the class that represents information about FHDT field 
  /// for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_FHDT_2013 : ValueDescriptions
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      {
        // At least one Unicode character, with no maximum length (null).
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
        // Opaque, so no code table is applied and the value is accepted as text.
        return new ValueConstraints(eValueType.String, new Opaque());
      }
    }

    /// <summary>
    /// Gets the mnemonic for this field.  You can instantiate this class and then pass the
    /// mnemonic to the AnsiPelsalioDictionary.Retrieve() function to obtain the same instance.
    /// </summary>
    public override string Mnemonic
    {
      get { return "FHDT"; }
    }

    /// <summary>
    /// Gets a value indicating whether this field is Mandatory or Optional.
    /// </summary>
    public override eCondition CondCode 
    {
      // Dependent, like the lip print descriptive texts LPPT, LPST and LPMT.
      get { return eCondition.Dependent; }
    }

    /// <summary>
    /// Gets a description of the field's content.
    /// </summary>
    public override string ContentDescription 
    {
      // Reports field 49 of record type 10 like the lip print subfields. The mnemonic keeps it
      // distinct.
      get { return "Facial Hair Descriptive Text"; }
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
