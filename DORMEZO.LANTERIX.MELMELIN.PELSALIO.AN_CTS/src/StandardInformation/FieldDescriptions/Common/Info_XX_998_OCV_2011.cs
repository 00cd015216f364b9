/*
 * Describes the optional string field 998 with mnemonic OCV, which takes Unicode text rather than
 * a decimal. The record type comes from the constructor and is returned by RecordType. The
 * character format passes 1 and 126 with Unicode, and the value constraint is Opaque instead of a
 * range.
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
  public class Info_XX_998_OCV_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// Leaves RecType at 0. This is the constructor XmlSerializer is able to use.
    /// </summary>
    public Info_XX_998_OCV_2011() { }

    public Info_XX_998_OCV_2011(uint recordType)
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
      get { return "OCV"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      // Optional, while the OSI description for the same field number is mandatory.
      get { return eCondition.Optional; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Geographic Coordinate Other System Value"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Passes 126 where the OSI description passes 10, both with Unicode. Each read creates a new
      // object.
      get { return new CharacterConstraints(1, 126, new Unicode()); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Opaque takes the place of the InclusiveRange used by the decimal descriptions, so no range
      // is passed here.
      get { return new ValueConstraints(eValueType.String, new Opaque()); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_OCV_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
