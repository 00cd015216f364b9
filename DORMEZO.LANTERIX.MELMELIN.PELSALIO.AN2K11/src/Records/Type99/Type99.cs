/*
 * Represents a Type-99 record built from raw bytes. Parse walks Data with a TaggedFieldParser and
 * appends each raw field, in the order read, after mapping it by field number to a specialized
 * field class, a Reserved or UserDefined placeholder, or an InvalidFormat. Test then runs the base
 * record tests, every field's own Test, and record-level checks on header length and on where
 * fields 001, 002 and 999 sit. In this class, Fields is filled only by Parse, so Test sees field
 * content only after Parse has run.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99 
{
  /// <summary>
  /// This class defines the contents and functionality provided by
  /// the CBEFF biometric data record (Type-99).
  /// </summary>
  [XmlInclude(typeof(Field_99_104))]
  [XmlInclude(typeof(Field_99_004))]
  [XmlInclude(typeof(Field_99_102))]
  [XmlInclude(typeof(Field_99_103))]
  [XmlInclude(typeof(Field_99_998))]
  [XmlInclude(typeof(Field_99_902))]
  [XmlInclude(typeof(Field_99_903))]
  [XmlInclude(typeof(Field_99_904))]
  [XmlInclude(typeof(Field_99_993))]
  [XmlInclude(typeof(Field_99_995))]
  [XmlInclude(typeof(Field_99_996))]
  [XmlInclude(typeof(Field_99_997))]
  [XmlInclude(typeof(Field_99_005))]
  [XmlInclude(typeof(Field_99_999))]
  [XmlInclude(typeof(Reserved))]
  [XmlInclude(typeof(UserDefined))]
  [XmlInclude(typeof(Field_99_101))]
  [XmlInclude(typeof(Field_99_002))]
  [XmlInclude(typeof(Field_99_100))]
  [XmlInclude(typeof(Field_99_001))]
  public class Type99 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Record
  {
    /// <summary>
    /// Stores Type-99 record identification (RecordTypeNumber) value 
    /// for this class.
    /// </summary>
    public const int RecordTypeNumber = 99;

    /// <summary>
    /// Constructor
    /// </summary>
    public Type99()
      : base()
    {
      Description = "CBEFF biometric data record";
      // The byte-array constructor chains to this one, so every instance carries record type 99
      // before any field is parsed.
      RecordType = RecordTypeNumber;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="input">Raw record content of this type</param>
    public Type99(Byte[] input)
      : this()
    {
      // The bytes are only stored here; nothing is tokenized until Parse is called.
      Data = input;
    }

    /// <summary>
    /// Parse/tokenize the contents of Data
    /// </summary>
    public override void Parse()
    {
      TaggedFieldParser parser = new TaggedFieldParser(Data);

      // Fields are appended in the order the parser yields them, and the positional checks in Test
      // depend on that order.
      while (parser.CanParse())
      {
        Fields.Add(GetSpecializedField(parser.GetField()));
      }
    }

    /// <summary>
    /// Assigns a specialized field class to a raw field
    /// </summary>
    /// <param name="field">Raw field</param>
    /// <returns>Specialized field against raw field</returns>
    private static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field GetSpecializedField(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field field)
    {
      // don't override an invalid format
      if (field is InvalidFormat) return field;

      // 99.###
      DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field result = null;

      // Numbers with no branch, such as 0, 3 or anything above 999, leave result null; for
      // example, field 150 becomes Reserved and field 450 becomes UserDefined.
      if (field.FieldNumber == 1)
        result = new Field_99_001(field);
      else if (field.FieldNumber == 2)
        result = new Field_99_002(field);
      else if (field.FieldNumber == 4)
        result = new Field_99_004(field);
      else if (field.FieldNumber == 5)
        result = new Field_99_005(field);
      else if (field.FieldNumber >= 6 && field.FieldNumber <= 99)
        result = new Reserved(field);
      else if (field.FieldNumber == 100)
        result = new Field_99_100(field);
      else if (field.FieldNumber == 101)
        result = new Field_99_101(field);
      else if (field.FieldNumber == 102)
        result = new Field_99_102(field);
      else if (field.FieldNumber == 103)
        result = new Field_99_103(field);
      else if (field.FieldNumber == 104)
        result = new Field_99_104(field);
      else if (field.FieldNumber >= 105 && field.FieldNumber <= 199)
        result = new Reserved(field);
      else if (field.FieldNumber >= 200 && field.FieldNumber <= 900)
        result = new UserDefined(field);
      else if (field.FieldNumber == 901)
        result = new Reserved(field);
      else if (field.FieldNumber == 902)
        result = new Field_99_902(field);
      else if (field.FieldNumber == 903)
        result = new Field_99_903(field);
      else if (field.FieldNumber == 904)
        result = new Field_99_904(field);
      else if (field.FieldNumber >= 905 && field.FieldNumber <= 992)
        result = new Reserved(field);
      else if (field.FieldNumber == 993)
        result = new Field_99_993(field);
      else if (field.FieldNumber == 994)
        result = new Reserved(field);
      else if (field.FieldNumber == 995)
        result = new Field_99_995(field);
      else if (field.FieldNumber == 996)
        result = new Field_99_996(field);
      else if (field.FieldNumber == 997)
        result = new Field_99_997(field);
      else if (field.FieldNumber == 998)
        result = new Field_99_998(field);
      else if (field.FieldNumber == 999)
        result = new Field_99_999(field);

      // The record type is checked apart from the field number, so a field tagged 2.001 still
      // builds a Field_99_001, which is then discarded in favour of an InvalidFormat flagged
      // RecordTypeUndefined.
      bool rtypeMatch = (field.RecordType == RecordTypeNumber);

      // are we good?
      if (result != null && rtypeMatch)
        return result;

      // assume invalid type
      InvalidFormat invalidFormat = new InvalidFormat(field);

      if (rtypeMatch == false)
        invalidFormat.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
      // Both flags can be set at once; a field tagged 2.003 yields an InvalidFormat carrying both
      // RecordTypeUndefined and FieldNumberUndefined.
      if (result == null)
        invalidFormat.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);

      return invalidFormat;
    }

    /// <summary>
    /// Perform a battery of tests to determine conformance of this 
    /// computed class instance to the appropriate-version standard
    /// </summary>
    public override void Test()
    {
      base.Test();

      // test INCITS 381 compliance
      foreach (DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field field in Fields)
      {
        // Every entry in Fields runs its own Test, including Reserved, UserDefined and
        // InvalidFormat fields.
        field.Test();
      }

      // this test assumes 001 maintains position in record
      Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
      // These checks look at whatever field occupies the first and second slots rather than
      // searching by number, so reordering Fields after Parse changes their results.
      Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
      Results.Add(RecordLevelTests.Field002Exists(this));
      Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
      FieldLevelTests.Field999Last(this);
    }
  }
}
