/*
 * Describes a dependent string field with mnemonic BYC whose field number and record type are both
 * set per instance through the constructor. Its value constraint is MemberOfTable over the
 * boundary definition codes table in AnsiPelsalioTableListing, which comes from the imported
 * Tables namespace. Its character format pairs Alphabetic with the numbers 1 and 1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
  public class Info_XX_YYY_BYC_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint FieldNum { get; set; }	// Excluded by XmlSerializer in lieu of virtual FieldNumber
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// Leaves FieldNum and RecType at 0. XmlSerializer can create the object through this form.
    /// </summary>
    public Info_XX_YYY_BYC_2011() { }

    /// <summary>
    /// Same argument order as BVC: record type first, then field number.
    /// </summary>
    public Info_XX_YYY_BYC_2011(uint recordType, uint fieldNum)
    {
      this.RecType = recordType;
      this.FieldNum = fieldNum;
    }  // end ctor

    public override uint FieldNumber
    {
      get { return this.FieldNum; }
    }  // end FieldNumber

    public override uint RecordType
    {
      get { return this.RecType; }
    }  // end RecordType

    public override string Mnemonic
    {
      get { return "BYC"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      // Dependent, as in the BVC description.
      get { return eCondition.Dependent; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Boundary Code"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Passes 1 for both numbers, with Alphabetic as the character type.
      get { return new CharacterConstraints(1, 1, new Alphabetic()); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // The table is read from a static member of AnsiPelsalioTableListing each time this property
      // is accessed. The description therefore reflects whatever that member holds at that moment,
      // and true is passed for both MemberOfTable flags.
      get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableBoundaryDefinitionCodes, true, true)); }
    }  // end ValueConstraints
  }  // end class Info_XX_YYY_BYC_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
