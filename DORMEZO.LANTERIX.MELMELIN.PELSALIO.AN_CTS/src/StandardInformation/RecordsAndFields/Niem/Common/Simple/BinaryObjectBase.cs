/*
 * Defines NIEM simple-value field classes that each wrap one XML element and supply value tests
 * for it. Each full constructor passes the element and record type to ValueElement with a
 * CharacterConstraints object. The concrete classes then fix their field number, mnemonic and, for
 * most, cardinality. Classes whose value sits in a child element declare ValidSubElements and call
 * Refine, which turns child nodes into typed leaf elements or UndefinedElement wrappers stored in
 * Elements. Tests read the text through GetValueString and return Result objects. CaptureDateBase
 * also picks its field description from the first sub-element Refine found, so that choice only
 * reflects the children once Refine has run.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
  /// <summary>
  /// Base64 binary payload: the constraints require at least one character, set no upper limit
  /// (null maximum) and allow only the Base64 character set.
  /// </summary>
  public class BinaryBase64ObjectBase : ValueElement
  {
    public static readonly Xml_Information Info = 
      new Xml_Information("BinaryBase64Object", Xml_Namespace.Nc);
    /// <summary>
    /// The parameterless constructor lets XmlSerializer create instances; it leaves all field
    /// metadata unset.
    /// </summary>
    public BinaryBase64ObjectBase(){}
    public BinaryBase64ObjectBase(System.Xml.Linq.XElement root, uint recType, uint fldNum)
      : base(root, recType, new CharacterConstraints(1, null, new Base64())) {
      FieldNumber = fldNum;
      Mnemonic = "DATA";
      // Whitespace is allowed because Base64 text in XML is often wrapped over several lines, and
      // Convert.FromBase64String skips whitespace when decoding.
      AllowWhiteSpace = true;
    }

    /// <summary>
    /// Always reports Ok at level L1 without inspecting the value; character checking is left to
    /// schema validation.
    /// </summary>
    public override Library.Classes.Result TestCharType(){
      return new Library.Classes.Result(Library.Enumerations.eLevel.L1, TestNameFormat("CharType"), Library.Enumerations.eResult.Ok,
                        "The character type is tested by the schema validation for BinaryBase64Objects.");
    }

    public override Library.Classes.Result TestValue()
    {
      return ValueElementTests.TestOpaqueValue(this, "");
    }

    /// <summary>
    /// Decodes the element text. Invalid Base64, for example a length that is not a multiple of
    /// four once whitespace is removed, or a null string makes Convert throw. That exception is
    /// caught, and the caller gets an empty array and false, so check the return value rather than
    /// the array length.
    /// </summary>
    public bool GetBinaryImageValue(out byte[] imageArray)
    {
      try
      {
        imageArray = Convert.FromBase64String(GetValueString());
        return true;
      }
      catch (Exception)
      {
        imageArray = new byte[0];
        return false;
      }
    }
  }

  /// <summary>
  /// Shared base for local-date fields: the value is numeric with at least one character, and may
  /// be given as a Date, Year or YearMonth child element. Subclasses set the field numbers.
  /// </summary>
  public abstract class LocalDateBase : ValueElement
  {
    public LocalDateBase(){}
    protected LocalDateBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType, new CharacterConstraints(1, null, new Numeric()))
    {
      ValidSubElements = new List<Xml_Information> {
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Date.Info, 
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Year.Info, 
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.YearMonth.Info
      };
      // Leading zeros must be accepted, as in a month written 03.
      AllowLeadingZeros = true;
    }

    /// <summary>
    /// Ignores any prefix the caller supplies and always formats the name with the NIEM prefix.
    /// </summary>
    public override string TestNameFormat(string testName, string testPrefix = null)
    {
      return base.TestNameFormat(testName, SharedConstants.Niem);
    }

    public override Library.Classes.Result TestValue()
    {
      return ValueElementTests.TestLocalDateXml(this, false);
    }
  }

  /// <summary>
  /// XmlInclude names the concrete types this class returns from ValueDescriptions or stores in
  /// Elements, so XmlSerializer can handle them through base-typed members.
  /// </summary>
  [XmlInclude(typeof(FieldDescriptions.Common.Info_XX_005_YM_Niem_2011))]
  [XmlInclude(typeof(FieldDescriptions.Common.Info_XX_005_Y_Niem_2011))]
  [XmlInclude(typeof(Library_AN.XElements.UndefinedElement))]
  [XmlInclude(typeof(FieldDescriptions.Common.Info_XX_005_Niem_2011))]
  public class CaptureDateBase : LocalDateBase
  {
    public static Xml_Information Info = new Xml_Information("CaptureDate", Xml_Namespace.Biom);
    /// <summary>
    /// Mnemonic and description given by the caller; SetDependentValues passes them into every
    /// field description it builds.
    /// </summary>
    readonly string _mnemonic;
    readonly string _desc;

    public CaptureDateBase(){}

    public CaptureDateBase(System.Xml.Linq.XElement root, uint recType, string mnem, string desc)
      : base(root, recType)
    {
      _mnemonic = mnem;
      _desc = desc;
      // This is read before Refine runs below. Unless Elements already holds something,
      // SetDependentValues finds no sub-element, so the number comes from the full-date
      // description.
      FieldNumber = ValueDescriptions.FieldNumber;
      Mnemonic = ValueDescriptions.Mnemonic;
      ValidSubElements = new List<Xml_Information> {
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Date.Info, 
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Year.Info, 
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.YearMonth.Info
      };
      // Refine must come after ValidSubElements is set, since it matches child names against that
      // list.
      Refine();
    }

    /// <summary>
    /// Same as the constructor above, except the field number is taken from fldNum instead of from
    /// the description.
    /// </summary>
    public CaptureDateBase(System.Xml.Linq.XElement root, uint recType, string mnem, string desc, uint fldNum)
      : base(root, recType)
    {
      _mnemonic = mnem;
      _desc = desc;
      FieldNumber = fldNum;
      Mnemonic = ValueDescriptions.Mnemonic;
      ValidSubElements = new List<Xml_Information> {
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Date.Info, 
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Year.Info, 
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.YearMonth.Info
      };
      Refine();
    }

    /// <summary>
    /// Recomputed on every read, so the description follows the current first entry of Elements
    /// rather than a cached value.
    /// </summary>
    public override ValueDescriptions ValueDescriptions
    {
      get { return SetDependentValues(); }
    }

    /// <summary>
    /// Walks the root's direct children. A child whose qualified name matches a valid sub-element
    /// becomes the typed date element returned by SubGroupUtils.GetDateSubElement. A comment node
    /// is skipped, and any other child is kept as an UndefinedElement tagged with this class's
    /// Info. The method is sealed, so subclasses cannot change this parsing.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (var node in RootNode.Elements())
      {
        var valid = ValidSubElements.ToList();
        if (valid.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
          Elements.Add(StandardInformation.RecordsAndFields.Niem.Common.LeafElements.SubGroupUtils.GetDateSubElement(node, RecordType));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new Library_AN.XElements.UndefinedElement(node, Info, RecordType));
      }
    }

    /// <summary>
    /// Runs the inherited tests first, then appends the date test result to Results.
    /// </summary>
    public override void Test()
    {
      base.Test();
      Results.Add(TestDate());
    }

    /// <summary>
    /// Virtual so subclasses can replace the date check while keeping the Test sequence.
    /// </summary>
    protected virtual Library.Classes.Result TestDate()
    {
      return ValueElementTests.TestLocalDateXml(this, false);
    }

    /// <summary>
    /// Chooses the description from the first sub-element only. None or a Date gives the full-date
    /// description, and YearMonth gives the year-month one. Anything else, including Year, gives
    /// the year-only one. Example: a CaptureDate with a YearMonth child yields
    /// Info_XX_005_YM_Niem_2011.
    /// </summary>
    protected ValueDescriptions SetDependentValues()
    {
      var subElement = Elements.FirstOrDefault();

      if (subElement == null ||
          subElement.RootNode.FullyQualifiedName() == StandardInformation.RecordsAndFields.Niem.Common.LeafElements.Date.Info.FullyQualifiedElementName)
        return new FieldDescriptions.Common.Info_XX_005_Niem_2011(RecordType, _mnemonic, _desc);
      if (subElement.RootNode.FullyQualifiedName() == StandardInformation.RecordsAndFields.Niem.Common.LeafElements.YearMonth.Info.FullyQualifiedElementName)
        return new FieldDescriptions.Common.Info_XX_005_YM_Niem_2011(RecordType, _mnemonic, _desc);

      return new FieldDescriptions.Common.Info_XX_005_Y_Niem_2011(RecordType, _mnemonic, _desc);
    }
  }

  /// <summary>
  /// Device identifier field 903 (DUI), optional and single; its text is 13 to 16 printable ASCII
  /// characters held in an IdentificationID child.
  /// </summary>
  [XmlInclude(typeof(Library_AN.XElements.UndefinedElement))]
  [XmlInclude(typeof(StandardInformation.RecordsAndFields.Niem.Common.LeafElements.IdentificationID))]
  public class CaptureDeviceIdentificationBase : ValueElement
  {
    public static readonly Xml_Information Info = 
      new Xml_Information("CaptureDeviceIdentification", Xml_Namespace.Biom);

    public CaptureDeviceIdentificationBase(){}
    public CaptureDeviceIdentificationBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType, new CharacterConstraints(13, 16, new AsciiPrintable()))
    {
      FieldNumber = 903;
      Mnemonic = "DUI";
      CardinalityMin = 0;
      CardinalityMax = 1;
      ValidSubElements = new List<Xml_Information>
        {
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.IdentificationID.Info
        };
      Refine();
    }

    public CaptureDeviceIdentificationBase(System.Xml.Linq.XElement root, uint recType, uint fldNum)
      : base(root, recType, new CharacterConstraints(13, 16, new AsciiPrintable()))
    {
      FieldNumber = fldNum;
      Mnemonic = "DUI";
      CardinalityMin = 0;
      CardinalityMax = 1;
      ValidSubElements = new List<Xml_Information>
        {
          StandardInformation.RecordsAndFields.Niem.Common.LeafElements.IdentificationID.Info
        };
      Refine();
    }

    /// <summary>
    /// Same parsing as CaptureDateBase.Refine, except that matching children always become
    /// IdentificationID elements.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (var node in RootNode.Elements())
      {
        var valid = ValidSubElements.ToList();
        if (valid.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
          Elements.Add(new StandardInformation.RecordsAndFields.Niem.Common.LeafElements.IdentificationID(node, RecordType));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new Library_AN.XElements.UndefinedElement(node, Info, RecordType));
      }
    }

    public override void Test()
    {
      base.Test();
    }

    /// <summary>
    /// Checks the identifier by its first character, and each branch returns a single L1 result.
    /// </summary>
    public override Library.Classes.Result TestValue()
    {
      var test = TestNameFormat("Value");
      var value = GetValueString();

      var length = value.Length;
      var first = value.FirstOrDefault();
      // MAC form: the rest of the value must be hexadecimal and the whole value exactly 13
      // characters. For example, "M0A1B2C3D4E5F" passes, while "M0A1B2C3D4E" (11 characters)
      // fails.
      if (first == 'M'){
        var valueHex = value.Substring(1, value.Length - 1);
        var test1 = new Hexadecimal().StringIsOfType(valueHex) && length == 13;
        return new Library.Classes.Result(Library.Enumerations.eLevel.L1, test,
                                          test1 ? Library.Enumerations.eResult.Ok : Library.Enumerations.eResult.Error,
                                          "First character 'M' indicates MAC address. Requires M followed by 12 Hexadecimal characters.");
      }
      // Processor form: only the length is checked, 13 to 16 characters counting the P; the other
      // characters are not type-checked here.
      if (first == 'P'){
        var test1 = length >= 13 && length <= 16;
        return new Library.Classes.Result(Library.Enumerations.eLevel.L1, test,
                                          test1 ? Library.Enumerations.eResult.Ok : Library.Enumerations.eResult.Error,
                                          "First character 'P' indicates processor ID. Requires P followed by 12 to 15 characters.");
      }
      // Any other first character is an error, including an empty value, where FirstOrDefault
      // returns '\0'.
      return new Library.Classes.Result(Library.Enumerations.eLevel.L1, test,
                                        Library.Enumerations.eResult.Error,
                                        "First character must be 'M' for MAC address or 'P' for processor ID.");
    }
  }

  /// <summary>
  /// Monitoring mode code, field 30 (DMM), optional: 7 to 10 alphabetic characters, and the value
  /// must appear in the 2011 device monitoring mode table.
  /// </summary>
  public class CaptureDeviceMonitoringModeCodeBase : ValueElement
  {
    public static readonly Xml_Information Info = 
      new Xml_Information("CaptureDeviceMonitoringModeCode", Xml_Namespace.Biom);

    public CaptureDeviceMonitoringModeCodeBase(){}
    /// <summary>
    /// No sub-elements are declared and Refine is not called; the value is the element's own text.
    /// </summary>
    public CaptureDeviceMonitoringModeCodeBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType, new CharacterConstraints(7, 10, new Alphabetic()))
    {
      FieldNumber = 30;
      Mnemonic = "DMM";
      CardinalityMin = 0;
      CardinalityMax = 1;
    }

    public override void Test()
    {
      base.Test();
    }

    public override Library.Classes.Result TestValue()
    {
      var test = TestNameFormat("Value");
      return ValueElementTests.TestValueInTable(this, test, StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableDeviceMonitoringMode);
    }
  }

  /// <summary>
  /// Horizontal pixel density, field 16 (SHPS), optional, with one to five numeric characters.
  /// </summary>
  public class CaptureHorizontalPixelDensityValueBase : ValueElement
  {
    public static readonly Xml_Information Info =
      new Xml_Information("CaptureHorizontalPixelDensityValue", Xml_Namespace.Biom);

    public CaptureHorizontalPixelDensityValueBase() {}
    public CaptureHorizontalPixelDensityValueBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
    {
      FieldNumber = 16;
      Mnemonic = "SHPS";
      CardinalityMin = 0;
      CardinalityMax = 1;
    }

    /// <summary>
    /// Same settings, but the caller chooses the field number.
    /// </summary>
    public CaptureHorizontalPixelDensityValueBase(System.Xml.Linq.XElement root, uint recType, uint fldNum)
      : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
    {
      FieldNumber = fldNum;
      Mnemonic = "SHPS";
      CardinalityMin = 0;
      CardinalityMax = 1;
    }

    public override void Test()
    {
      base.Test();
    }

    public override Library.Classes.Result TestValue()
    {
      var test = TestNameFormat("Value");
      var value = GetValueString();

      // Accepts values from 1 through 999999 inclusive, so zero fails; for example, "300" passes.
      return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, test, value, 1u, 999999);
    }
  }

  /// <summary>
  /// Base for UTC timestamp fields: exactly 20 characters, drawn from digits plus the characters in
  /// CharTypeSpecial.UtcChars, carried in a DateTime child.
  /// </summary>
  public abstract class UTCDateBase : ValueElement
  {
    public UTCDateBase(){}
    protected UTCDateBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType, new CharacterConstraints(20, 20, new NumericSpecial(CharTypeSpecial.UtcChars())))
    {
      ValidSubElements = new List<Xml_Information> {StandardInformation.RecordsAndFields.Niem.Common.LeafElements.DateTime.Info};
      AllowLeadingZeros = true;
    }

    /// <summary>
    /// Reuses the inherited count result but renames its test with the NIEM prefix; the type test
    /// below is handled the same way.
    /// </summary>
    public override Library.Classes.Result TestCharCount()
    {
      var r = base.TestCharCount();
      r.Test = TestNameFormat("CharCount", SharedConstants.Niem);
      return r;
    }

    public override Library.Classes.Result TestCharType()
    {
      var r = base.TestCharType();
      r.Test = TestNameFormat("CharType", SharedConstants.Niem);
      return r;
    }

    public override Library.Classes.Result TestValue()
    {
      return ValueElementTests.TestUtcDateXml(this);
    }
  }

  /// <summary>
  /// Capture timestamp, field 998 (UTE), optional and single.
  /// </summary>
  [XmlInclude(typeof(Library_AN.XElements.UndefinedElement))]
  [XmlInclude(typeof(StandardInformation.RecordsAndFields.Niem.Common.LeafElements.DateTime))]
  public class CaptureUTCDateTimeBase : UTCDateBase
  {
    public static Xml_Information Info = new Xml_Information("CaptureUTCDateTime", Xml_Namespace.Biom);

    public CaptureUTCDateTimeBase() {}
    public CaptureUTCDateTimeBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType)
    {
      FieldNumber = 998;
      Mnemonic = "UTE";
      CardinalityMin = 0;
      CardinalityMax = 1;
      AllowLeadingZeros = true;
      Refine();
    }

    /// <summary>
    /// Same parsing as the other Refine methods, with matching children becoming DateTime elements.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (var node in RootNode.Elements())
      {
        var valid = ValidSubElements.ToList();
        if (valid.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
          Elements.Add(new StandardInformation.RecordsAndFields.Niem.Common.LeafElements.DateTime(node, RecordType));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new Library_AN.XElements.UndefinedElement(node, Info, RecordType));
      }
    }
  }

  /// <summary>
  /// Vertical counterpart of the horizontal density class: field 17 (SVPS), with the same
  /// constraints and range test.
  /// </summary>
  public class CaptureVerticalPixelDensityValueBase : ValueElement
  {
    public static readonly Xml_Information Info =
      new Xml_Information("CaptureVerticalPixelDensityValue", Xml_Namespace.Biom);

    public CaptureVerticalPixelDensityValueBase() {}
    public CaptureVerticalPixelDensityValueBase(System.Xml.Linq.XElement root, uint recType)
      : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
    {
      FieldNumber = 17;
      Mnemonic = "SVPS";
      CardinalityMin = 0;
      CardinalityMax = 1;
    }

    public CaptureVerticalPixelDensityValueBase(System.Xml.Linq.XElement root, uint recType, uint fldNum)
      : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
    {
      FieldNumber = fldNum;
      Mnemonic = "SVPS";
      CardinalityMin = 0;
      CardinalityMax = 1;
    }

    public override void Test()
    {
      base.Test();
    }

    public override Library.Classes.Result TestValue()
    {
      var test = TestNameFormat("Value");
      var value = GetValueString();

      // Same 1 to 999999 inclusive check as the horizontal value.
      return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.L1, test, value, 1u, 999999);
    }
  }
}
