/*
 * Describes the optional decimal field 998 with mnemonic LGM by overriding the ValueDescriptions
 * properties. Only the record type differs between instances: the constructor stores it and
 * RecordType returns it. Every other property returns a constant or a newly built constraint
 * object.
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
  public class Info_XX_998_LGM_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// Leaves RecType at its uint default of 0. XmlSerializer needs this parameterless form to
    /// create the object.
    /// </summary>
    public Info_XX_998_LGM_2011() { }

    public Info_XX_998_LGM_2011(uint recordType)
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
      get { return "LGM"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      get { return eCondition.Optional; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Longitude Minute Value"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Built anew on each read, so a caller that alters the returned object changes nothing here.
      // The LTM, LTS and LGS descriptions pass the same arguments, so keep them in step if this
      // format changes.
      get { return new CharacterConstraints(1, 8, new NumericSpecial(new byte[] { 0x2E })); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Accepts decimal text between the strings 0.0 and 60.0. The flags, false then true, differ
      // from the LTD description, which passes false twice.
      get { return new ValueConstraints(eValueType.Decimal, new InclusiveRange("0.0", "60.0", false, true)); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_LGM_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
