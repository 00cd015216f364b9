/*
 * Describes the optional decimal field 998 with mnemonic LTD, the only field 998 description whose
 * range reaches below zero. RecordType returns what the constructor stored. The remaining
 * properties return constants or fresh constraint objects on every read.
 */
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
  public class Info_XX_998_LTD_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// RecType keeps its default of 0 here, so RecordType returns 0 for objects made this way, such
    /// as those XmlSerializer creates.
    /// </summary>
    public Info_XX_998_LTD_2011() { }

    public Info_XX_998_LTD_2011(uint recordType)
    {
      this.RecType = recordType;
    }  // end ctor

    public override uint FieldNumber
    {
      get { return 998; }
    }  // end FieldNumber

    public override uint RecordType
    {
      get { return this.RecType; }
    }  // end RecordType

    public override string Mnemonic
    {
      get { return "LTD"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      get { return eCondition.Optional; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Lattitude Degree Value"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Unlike the minute and second descriptions, this passes 9 instead of 8 and gives
      // NumericSpecial a two-byte array, in step with the signed range below.
      get { return new CharacterConstraints(1, 9, new NumericSpecial(new byte[] { 0x2E, 0x2D })); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Bounds the decimal between -90.0 and 90.0, with both InclusiveRange flags false. For
      // example, -45.5 lies inside the bounds and 90.5 lies outside.
      get { return new ValueConstraints(eValueType.Decimal, new InclusiveRange("-90.0", "90.0", false, false)); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_LTD_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
