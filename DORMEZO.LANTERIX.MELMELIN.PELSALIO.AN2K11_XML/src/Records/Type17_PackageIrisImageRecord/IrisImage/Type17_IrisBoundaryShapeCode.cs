using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
  /// <summary>
  /// This element specifies the shape identification. It is a one-character alpha code capturing its value according to Table 17 in the <i><b>ANSI/PELSALIO-MELMELIN 1-2011:Update:2013:NIENC-2013-02</b></i> standard.
  /// </summary>
  public class Type17_IrisBoundaryShapeCode : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "IrisBoundaryShapeCode", Xml_Namespace.Biom );

    public Type17_IrisBoundaryShapeCode() { }

    /// <summary>
    /// The field number is supplied by the caller, so one class can serve more than one boundary
    /// field.
    /// </summary>
    public Type17_IrisBoundaryShapeCode( XmlNode root, uint recType, uint fldNum )
      : base( root, recType, new CharacterConstraints( 1, 1, new Alphabetic() ) )
    {
      FieldNumber = fldNum;
      Mnemonic = "BYC";
    }

    ///<inheritdoc/>
    public override void Test()
    {
      base.Test();
    }
    protected override Result TestValue()
    {
      string name = TestNameFormat( ValueTitle );
      // A single letter that is not listed in Tables.Table19 fails the test.
      return ValueElementTests.TestValueInTable<string>( this, name, Tables.Table19 );
    }
  }
}
