/*
 * Describes the mandatory string field 998 with mnemonic OSI. It is paired with the OCV
 * description, which shares its field number and uses the same Unicode and Opaque constraint
 * types. RecordType returns the record type the constructor stored, and the other properties are
 * fixed.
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
  public class Info_XX_998_OSI_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    public Info_XX_998_OSI_2011() { }

    /// <summary>
    /// Copies the record type into RecType. This class puts no limit on the value callers choose.
    /// </summary>
    public Info_XX_998_OSI_2011(uint recordType)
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
      get { return "OSI"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      // Mandatory, unlike OCV and the latitude and longitude value descriptions, which are all
      // optional.
      get { return eCondition.Mandatory; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return "Geographic Coordinate Other System Identifier"; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Passes Unicode with the numbers 1 and 10, where OCV passes 126.
      get { return new CharacterConstraints(1, 10, new Unicode()); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // String value with an Opaque constraint, built anew on each read.
      get { return new ValueConstraints(eValueType.String, new Opaque()); }
    }  // end ValueConstraints
  }  // end class Info_XX_998_OSI_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
