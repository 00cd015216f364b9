/*
 * Describes the optional decimal field 998 with mnemonic LGS. It matches the LGM description in
 * every property except Mnemonic and ContentDescription. The record type is supplied per instance
 * through the constructor and read back through RecordType, while FieldNumber, CondCode and both
 * constraint properties are fixed.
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
  public class Info_XX_998_LGS_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// XmlSerializer can only create the object through a public parameterless constructor. RecType
    /// then stays 0, because only the other constructor sets it.
    /// </summary>
    public Info_XX_998_LGS_2011() { }

    public Info_XX_998_LGS_2011(uint recordType)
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
      // Several descriptions share field number 998, and this mnemonic is what tells this one
      // apart from them.
      get { return "LGS"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      get { return eCondition.Optional; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Longitude Second Value"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      get { return new CharacterConstraints(1, 8, new NumericSpecial(new byte[] { 0x2E })); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Same range as the minute descriptions: decimal text between 0.0 and 60.0, with false and
      // true as the InclusiveRange flags.
      get { return new ValueConstraints(eValueType.Decimal, new InclusiveRange("0.0", "60.0", false, true)); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_LGS_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
