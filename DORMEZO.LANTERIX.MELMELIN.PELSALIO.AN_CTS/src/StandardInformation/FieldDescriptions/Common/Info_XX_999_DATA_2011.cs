/*
 * Describes the optional field 999 with mnemonic DATA. Unlike the 998 descriptions, its
 * ContentDescription comes from the caller. The constructor stores both the record type and the
 * description text, and RecordType and ContentDescription return them. The Binary character format
 * and the Opaque value constraint are fixed.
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
  public class Info_XX_999_DATA_2011 : ValueDescriptions
  {
    [XmlIgnore]
    private string ContentDesc { get; set; }	// Excluded by XmlSerializer in lieu of virtual ContentDescription
    [XmlIgnore]
    private uint RecType { get; set; }	// Excluded by XmlSerializer in lieu of virtual RecordType

    /// <summary>
    /// With no arguments, RecType is 0 and ContentDesc is null, so ContentDescription returns null
    /// for objects built this way.
    /// </summary>
    public Info_XX_999_DATA_2011() { }

    /// <summary>
    /// Accepts any description text, including null or empty, since nothing here checks it.
    /// </summary>
    public Info_XX_999_DATA_2011(uint recordType, string contentDesc)
    {
      this.RecType = recordType;
      this.ContentDesc = contentDesc;
    }  // end ctor

    public override uint FieldNumber
    {
      get { return 999; }
    }  // end FieldNumber

    public override uint RecordType
    {
      get { return this.RecType; }
    }  // end RecordType

    public override string Mnemonic
    {
      get { return "DATA"; }
    }  // end Mnemonic

    public override eCondition CondCode
    {
      get { return eCondition.Optional; }
    }  // end CondCode

    public override string ContentDescription
    {
      get { return this.ContentDesc; }
    }  // end ContentDescription

    public override CharacterConstraints CharFormat
    {
      // Passes null as the second argument, where every other description here gives a number,
      // together with Binary as the character type.
      get { return new CharacterConstraints(1, null, new Binary()); }
    }  // end CharFormat

    public override ValueConstraints ValueConstraints
    {
      // Treated as an Opaque string, built anew on every read.
      get { return new ValueConstraints(eValueType.String, new Opaque()); }
    }  // end ValueConstraints
  }  // end class Info_XX_999_DATA_2011
}  // end namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
