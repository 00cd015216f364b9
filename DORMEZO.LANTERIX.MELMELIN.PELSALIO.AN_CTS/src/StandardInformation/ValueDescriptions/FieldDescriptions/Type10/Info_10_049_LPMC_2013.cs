using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using AnsiPelsalioTables2013 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
  /// <summary>
  /// This is the class that represents information about LPMC field 
  /// for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LPMC_2013 : ValueDescriptions
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      { 
        // Exactly one digit. Any table code of two or more digits would fail this length limit, so
        // this limit and TableLipPrintMediumCodes must agree.
        return new CharacterConstraints(1, 1, new Numeric()); 
      }
    }

    /// <summary>
    /// Gets the standard defined value constraints for the 'CharFormat' field.
    /// </summary>
    public override ValueConstraints ValueConstraints 
    {
      get 
      {
        // A single code, not a '|' list as in LPPL and LPSL, tested as a positive integer against
        // the medium code table.
        return new ValueConstraints(eValueType.PositiveInteger,
          new MemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPrintMediumCodes,
          true, true));
      }
    }

    /// <summary>
    /// Gets the mnemonic for this field.  You can instantiate this class and then pass the
    /// mnemonic to the AnsiPelsalioDictionary.Retrieve() function to obtain the same instance.
    /// </summary>
    public override string Mnemonic
    {
      get { return "LPMC"; }
    }

    /// <summary>
    /// Gets a value indicating whether this field is Mandatory or Optional.
    /// </summary>
    public override eCondition CondCode 
    {
      // Optional, while the medium text LPMT is Dependent.
      get { return eCondition.Optional; }
    }

    /// <summary>
    /// Gets a description of the field's content.
    /// </summary>
    public override string ContentDescription 
    {
      get { return "Lip Print Medium Code"; }
    }

    /// <summary>
    /// Gets the field number for this object.
    /// </summary>
    public override uint FieldNumber
    {
      // Shares field 49 of record type 10 with the other subfields here, so the mnemonic is what
      // tells it apart.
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
