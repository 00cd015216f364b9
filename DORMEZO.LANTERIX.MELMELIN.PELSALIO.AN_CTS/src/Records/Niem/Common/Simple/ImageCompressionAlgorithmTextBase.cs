namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
  using System.Xml;
  using Classes.Niem.ElementTypes;
  using StandardInformation.Tables.AnsiPelsalioTableListing;
  using StandardInformation.ValueDescriptions.CharacterConstraints;
  using StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using Tests.Niem;
  using Library.Classes;
  using Utilities.NiemUtils;

  /// <summary>
  /// IMAGE COMPRESSION ALGORITHM TEXT
  /// </summary>
  public class ImageCompressionAlgorithmTextBase : ValueElement
  {
    /// <summary>
    /// NIEM metadata
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmText", Xml_Namespace.Biom);

    /// <summary>
    /// Initializes a new instance of the ImageCompressionAlgorithmTextBase class.
    /// Default constructor
    /// </summary>
    public ImageCompressionAlgorithmTextBase()
    {
    }

    /// <summary>
    /// Initializes a new instance of the ImageCompressionAlgorithmTextBase class.
    /// </summary>
    /// <param name="root">Xml node that defines the Element</param>
    /// <param name="recType">Type of AN record.</param>
    public ImageCompressionAlgorithmTextBase(XmlNode root, uint recType)
      : base(root, recType, new CharacterConstraints(3, 5, new Alphanumeric()))
    {
      // Field 11, mnemonic CGA. The value must be three to five alphanumeric characters; "PNG" and
      // "JPEGL" fit, for example.
      FieldNumber = 11;
      Mnemonic = "CGA";
    }

    /// <summary>
    /// Performs NITF compliance tests on this element.  Any errors or warnings found are added to the TestResults property.
    /// </summary>
    public override void Test()
    {
      base.Test();
    }

    /// <summary>
    /// Performs compliance checks on this instance.  Suports the Test method.
    /// </summary>
    /// <returns>Returns a list of warnings and errors found.</returns>
    public override Result TestValue()
    {
      string testName = TestNameFormat("Value");

      // The general check accepts any entry in the compression code table. Subclasses such as the
      // Type-13 variant override this to narrow the accepted values.
      return ValueElementTests.TestValueInTable(this, testName, AnsiPelsalioTables2011.TableCompressionCodes);
    }
  }
}
