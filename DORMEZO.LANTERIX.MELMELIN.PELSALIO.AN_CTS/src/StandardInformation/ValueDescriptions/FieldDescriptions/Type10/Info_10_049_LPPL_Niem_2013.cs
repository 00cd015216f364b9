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
  /// This is the class that represents information about the Lip Print Pathologies and Peculiarities List
  /// field for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LPPL_Niem_2013 : Info_10_049_LPPL_2013
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      { 
        // The NIEM form holds a single code of one or two digits. Unlike the 38-character list of
        // the base class, no '|', '<' or '>' is allowed.
        return new CharacterConstraints(1, 2, new Numeric()); 
      }
    }

    /// <summary>
    /// Gets the standard defined value constraints for the 'CharFormat' field.
    /// </summary>
    //McCabe IgnoreNonBreaking
    public override ValueConstraints ValueConstraints 
    {
      // Uses MemberOfTable rather than ListMemberOfTable, so each value holds one code. It is
      // checked against the same table as the base class, and both should keep pointing at that
      // table.
      get 
      { 
        // The values must have a value that matches the codes in
        // the ANSI/PELSALIO-MELMELIN 1a-2013, Table 13, Lip Print Pathologies and Peculiarities Codes,
        // unless the vendor crafts their own codes/descriptors.  The vendor would
        // have to craft their own codes if none of the PELSALIO codes fit needs
        // of the characterization of the lip print.  
        return new ValueConstraints(eValueType.PositiveInteger,
          new MemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPathologiesAndPeculiaritiesCodes,
          true, true));
      }
    }
  }
}
