/*
 * Describes a dependent decimal field with mnemonic BVC whose field number, like its record type,
 * is chosen per instance. The constructor stores both numbers, and FieldNumber and RecordType
 * return them, so one class can describe several field numbers. The Numeric format and the 0 to
 * 99999 range are fixed.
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
  public class Info_XX_YYY_BVC_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint FieldNum { get; set; }	// Excluded by XmlSerializer in lieu of virtual FieldNumber
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// Both RecType and FieldNum stay 0 here, so FieldNumber returns 0 for objects made without
    /// arguments.
    /// </summary>
    public Info_XX_YYY_BVC_2011() { }

    /// <summary>
    /// Takes the record type first and the field number second. Swapping them still compiles, since
    /// both are uint, but FieldNumber and RecordType then report each other's value.
    /// </summary>
    public Info_XX_YYY_BVC_2011(uint recordType, uint fieldNum)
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
      get { return "BVC"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      // Dependent, unlike the optional and mandatory field 998 and 999 descriptions.
      get { return eCondition.Dependent; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Bottom Vertical Coordinate Value"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      get { return new CharacterConstraints(1, 5, new Numeric()); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Bounds decimal values by the strings 0 and 99999, with both flags false. 99999 has five
      // digits, the same number passed to CharacterConstraints above.
      get { return new ValueConstraints(eValueType.Decimal, new InclusiveRange("0", "99999", false, false)); }
    }  // end ValueConstraints
  }  // end class Info_XX_YYY_BVC_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
