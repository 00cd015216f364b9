using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using AnsiPelsalioTables2013 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
  /// <summary>
  /// This is the class that represents information about the Lip Left/Center/Lower Line number
  /// field for the NIEM version 1.2 2013.
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LLCL_Niem_2013 : Info_10_049_LLCL_2013
  {
    /// <summary>
    /// Only the character and value rules differ in this NIEM form. The mnemonic, condition, and
    /// field and record numbers are inherited from Info_10_049_LLCL_2013.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      { 
        // One to three characters, made of letters plus '<' and '>'. No other special character is
        // allowed.
        return new CharacterConstraints(1, 3, 
          new AlphabeticSpecial_An2K13(new byte[] {Convert.ToByte('<'), Convert.ToByte('>')})); 
      }
    }

    //McCabe IgnoreNonBreaking
    public override ValueConstraints ValueConstraints 
    {
      // Values are compared as strings against the cheiloscopic characterization table, so codes
      // are never parsed as numbers.
      get 
      { 
        // The values must have a value that matches the codes in
        // the ANSI/PELSALIO-MELMELIN 1-2013 Cheiloscopic Characterization Codes table.
        return new ValueConstraints(eValueType.String, new MemberOfTable<string>(
          AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes, true, true));
      }
    }
  }
}
