namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.ImageCompressionAlgorithmText
{
  using System.Xml;
  using Classes.Niem;
  using Common.Simple;
  using Library;
  using Library.Classes;
  using Library.Enumerations;

  /// <summary>
  /// Type-13 IMAGE COMPRESSION ALGORITHM TEXT
  /// </summary>
  public class Type13_ImageCompressionAlgorithmText : ImageCompressionAlgorithmTextBase
  {
    /// <summary>
    /// Initializes a new instance of the Type13_ImageCompressionAlgorithmText class.
    /// Default constructor
    /// </summary>
    public Type13_ImageCompressionAlgorithmText()
    {
    }

    /// <summary>
    /// Initializes a new instance of the Type13_ImageCompressionAlgorithmText class.
    /// </summary>
    /// <param name="root">Xml node that defines the Element</param>
    /// <param name="recType">Type of AN record.</param>
    public Type13_ImageCompressionAlgorithmText(XmlNode root, uint recType)
      : base(root, recType)
    {
    }

    /// <summary>
    /// Performs compliance checks on this instance.  Suports the Test method.
    /// </summary>
    /// <returns>Returns a list of warnings and errors found.</returns>
    public override Result TestValue()
    {
      string testName = TestNameFormat("Value");
      // The raw value string is compared as it stands.
      string value = GetValueString();

      // Only these four compression values are accepted for Type-13. This list replaces the table
      // lookup done by the base class.
      string[] matchStrings = new string[]
      {
        "NONE",
        "JPEGL",
        "JP2L",
        "PNG"
      };

      // A value outside the list is reported at Fail level, even if it appears in the general
      // compression table.
      return AssertTest.MemberOf(eLevel.Fail, testName, value, matchStrings);
    }
  }
}
