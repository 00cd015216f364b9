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
  /// This is the class that represents information about LPSL field 
  /// for the ANSI/PELSALIO 2013 (2011).
  /// After instantiating this object, you can use the properties to get the XML mapping or
  /// WSQ20 standard information.
  /// </summary>
  public class Info_10_049_LPSL_2013 : ValueDescriptions
  {
    /// <summary>
    /// Gets the standard defined character constraints for the 'CharFormat' field.
    /// </summary>
    public override CharacterConstraints CharFormat 
    {
      get 
      { 
        // One to five characters of digits and '|'. Unlike LPPL, '<' and '>' are not allowed. For
        // example, "1|2|3" uses all five characters, so at most three one-digit codes fit.
        return new CharacterConstraints(1, 5, new NumericSpecial(
          new byte[] {Convert.ToByte('|')})); 
      }
    }

    /// <summary>
    /// Gets the standard defined value constraints for the 'CharFormat' field.
    /// </summary>
    public override ValueConstraints ValueConstraints 
    {
      // The value is split on '|', and each item must be a positive integer from the lip print
      // surface table. This separator must match the '|' allowed in CharFormat, or multi-item
      // lists will fail one check or the other.
      get 
      { 
        // The values in the LPSL must have a value that matches the codes in
        // the ANSI/PELSALIO-MELMELIN 1a-2013, Table 17, Lip Print Surface Codes,
        // unless the vendor crafts their own codes/descriptors.  The vendor would
        // have to craft their own codes if none of the PELSALIO codes fit needs
        // of the characterization of the lip print.  
        return new ValueConstraints(eValueType.PositiveInteger,
          new ListMemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPrintSurfaceCodes,
          '|', true));
      }
    }

    /// <summary>
    /// Gets the mnemonic for this field.  You can instantiate this class and then pass the
    /// mnemonic to the AnsiPelsalioDictionary.Retrieve() function to obtain the same instance.
    /// </summary>
    public override string Mnemonic
    {
      get { return "LPSL"; }
    }

    /// <summary>
    /// Gets a value indicating whether this field is Mandatory or Optional.
    /// </summary>
    public override eCondition CondCode 
    {
      // Optional, while the surface text LPST is Dependent.
      get { return eCondition.Optional; }
    }

    /// <summary>
    /// Gets a description of the field's content.
    /// </summary>
    public override string ContentDescription 
    {
      get { return "Lip Print Surface List"; }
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
