using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using AnsiPelsalioTables2013 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
  /// <summary>
  /// This is the class that represents information about LPPL field 
  /// for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LPPL_2013 : ValueDescriptions
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      { 
        // Up to 38 characters of digits, '<', '>' and '|'. The '|' must stay allowed because
        // ValueConstraints splits the list on it. For example, "3|12" is four characters holding
        // two codes.
        return new CharacterConstraints(1, 38, new NumericSpecial(
          new byte[] {Convert.ToByte('<'), Convert.ToByte('>'), Convert.ToByte('|')})); 
      }
    }

    /// <summary>
    /// Gets the standard defined value constraints for the 'CharFormat' field.
    /// </summary>
    public override ValueConstraints ValueConstraints 
    {
      // Each item in the '|'-separated list is a positive integer tested against the lip
      // pathologies and peculiarities table. This separator and the '|' in CharFormat must change
      // together.
      get 
      { 
        // The values in the LPPL must have a value that matches the codes in
        // the ANSI/PELSALIO-MELMELIN 1a-2013, Table 13, Lip Print Pathologies and Peculiarities Codes,
        // unless the vendor crafts their own codes/descriptors.  The vendor would
        // have to craft their own codes if none of the PELSALIO codes fit needs
        // of the characterization of the lip print.  
        return new ValueConstraints(eValueType.PositiveInteger,
          new ListMemberOfTable<uint>(
          AnsiPelsalioTables2013.TableLipPathologiesAndPeculiaritiesCodes, '|', true));
      }
    }

    /// <summary>
    /// Gets the mnemonic for this field.  You can instantiate this class and then pass the
    /// mnemonic to the AnsiPelsalioDictionary.Retrieve() function to obtain the same instance.
    /// </summary>
    public override string Mnemonic
    {
      get { return "LPPL"; }
    }

    /// <summary>
    /// Gets a value indicating whether this field is Mandatory or Optional.
    /// </summary>
    public override eCondition CondCode 
    {
      // Optional, whereas the related descriptive text LPPT is Dependent.
      get { return eCondition.Optional; }
    }

    /// <summary>
    /// Gets a description of the field's content.
    /// </summary>
    public override string ContentDescription 
    {
      get { return "Lip Print Pathologies and Peculiarities List"; }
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
