/*
 * Describes the mandatory field 998 with mnemonic UTE as a string of numeric-special characters.
 * It is the only description here that overrides AllowLeadingZeros. Its value constraint is
 * Complex rather than a range or a table. The record type is set per instance through the
 * constructor and returned by RecordType.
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
  public class Info_XX_998_UTE_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// RecType stays 0 for objects made this way, such as by XmlSerializer.
    /// </summary>
    public Info_XX_998_UTE_2011() { }

    public Info_XX_998_UTE_2011(uint recordType)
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
      get { return "UTE"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      get { return eCondition.Mandatory; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Universal Time Entry"; }
    }  // end ContentDescription

    public override bool AllowLeadingZeros 
    {
      // Returns true, where the other descriptions here keep the inherited value.
      get { return true; }
    }  // end AllowLeadingZeros

    public override CharacterConstraints CharFormat
    {
      // Passes 15 for both of its first two arguments, the only description here where they are
      // equal. NumericSpecial receives a one-byte array.
      get { return new CharacterConstraints(15, 15, new NumericSpecial(new byte[] { 0x5A })); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Typed as String even though the characters are numeric-special. The value is checked with
      // Complex instead of a range.
      get { return new ValueConstraints(eValueType.String, new Complex()); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_UTE_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
