using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
  /// <summary>
  /// This is the class that represents information about the Lip Print Surface List
  /// field for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LPSL_Niem_2013 : Info_10_049_LPSL_2013
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      { 
        // One digit, so the NIEM form carries a single surface code and no '|' separator.
        return new CharacterConstraints(1, 1, new Numeric()); 
      }
    }

    /// <summary>
    /// Gets the standard defined value constraints for the 'CharFormat' field.
    /// </summary>
    public override ValueConstraints ValueConstraints 
    {
      // MemberOfTable tests one code, not a list, against the same surface table as the base
      // class. Keep both on the same table.
      get 
      {
        // The values in the LPSL must have a value that matches the codes in
        // the ANSI/PELSALIO-MELMELIN 1a-2013, Table 17, Lip Print Surface Codes,
        // unless the vendor crafts their own codes/descriptors.  The vendor would
        // have to craft their own codes if none of the PELSALIO codes fit needs
        // of the characterization of the lip print.  
        return new ValueConstraints(eValueType.PositiveInteger,
          new MemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPrintSurfaceCodes,
          true, true));
      }
    }
  }
}
