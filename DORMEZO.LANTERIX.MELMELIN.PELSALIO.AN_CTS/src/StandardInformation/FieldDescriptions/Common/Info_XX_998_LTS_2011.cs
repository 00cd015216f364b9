/*
 * Describes the optional decimal field 998 with mnemonic LTS. RecordType is the only per-instance
 * value, taken from the constructor. FieldNumber, Mnemonic, CondCode and ContentDescription are
 * constants, and the two constraint properties build new objects on each read.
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
  public class Info_XX_998_LTS_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    public Info_XX_998_LTS_2011() { }

    /// <summary>
    /// Stores the record type that RecordType will report. Nothing checks the value, so any uint,
    /// including 0, is accepted.
    /// </summary>
    public Info_XX_998_LTS_2011(uint recordType)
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
      get { return "LTS"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      // Optional, like the other latitude and longitude value descriptions, whereas the OSI and
      // UTE descriptions are mandatory.
      get { return eCondition.Optional; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Lattitude Second Value"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Same arguments as LTM, LGM and LGS. A fresh CharacterConstraints is built on every access.
      get { return new CharacterConstraints(1, 8, new NumericSpecial(new byte[] { 0x2E })); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Decimal text between 0.0 and 60.0. For instance, 30.25 lies inside the range, while 75
      // lies outside it.
      get { return new ValueConstraints(eValueType.Decimal, new InclusiveRange("0.0", "60.0", false, true)); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_LTS_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
