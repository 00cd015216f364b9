namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FrictionRidgeImage
{
  using System.Xml;
  using StandardInformation.Tables.AnsiPelsalioTableListing;
  using StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using Tests.Niem;
  using Classes.Niem.ElementTypes;
  using Library.Classes;
  using Common.Simple;
  using StandardInformation.ValueDescriptions.CharacterConstraints;
  using Utilities.NiemUtils;

  /// <summary>
  /// Type-13 FRICTION RIDGE POSITION CODE
  /// </summary>
  public class Type13_FrictionRidgePositionCode : ValueElement
  {
    /// <summary>
    /// NIEM metadata
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("FrictionRidgePositionCode", Xml_Namespace.Biom);

    /// <summary>
    /// Initializes a new instance of the Type13_FrictionRidgePositionCode class.
    /// Default constructor
    /// </summary>
    public Type13_FrictionRidgePositionCode()
    {
    }

    /// <summary>
    /// Initializes a new instance of the Type13_FrictionRidgePositionCode class.
    /// </summary>
    /// <param name="root">Xml node that defines the Element</param>
    /// <param name="recType">Type of AN record.</param>
    /// <param name="mnem">string representing single/multiple use in the record.</param>
    public Type13_FrictionRidgePositionCode(XmlNode root, uint recType, string mnem)
      : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
    {
      // The field number stays 13 even when the code is nested in the quality element, which is
      // field 24. Only the mnemonic differs between the two uses. The value is limited to one or
      // two numeric characters.
      FieldNumber = 13;
      Mnemonic = mnem;

      // Between one and six position codes must be present wherever this element is used.
      CardinalityMin = 1;
      CardinalityMax = 6;
    }

    /// <summary>
    /// Performs compliance checks on this instance.  Suports the Test method.
    /// </summary>
    /// <returns>Returns a list of warnings and errors found.</returns>
    public override Result TestValue()
    {
      string testName = TestNameFormat("Value");

      // Besides the character constraint, the value must be an entry in the finger position code
      // table.
      return ValueElementTests.TestValueInTable(this, testName, AnsiPelsalioTables2011.TableFingerPositionCodes);
    }

    /// <summary>
    /// Performs NITF compliance tests on this element.  Any errors or warnings found are added to the TestResults property.
    /// </summary>
    public override void Test()
    {
      base.Test();
    }
  }
}
