using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageOcclusion
{
  /// <summary>
  /// This element specifies the occlusion opacity category. It is a one-character alpha code capturing its value according to Table 18 in the <i><b>ANSI/PELSALIO-MELMELIN 1-2011:Update:2013:NIENC-2013-02</b></i> standard.
  /// </summary>
  public class Type17_IrisImageOcclusionOpacityCode : ValueElement
  {
    /// <summary>
    /// The opacity code is a single letter in field 37 / OCY.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information( "IrisImageOcclusionOpacityCode", Xml_Namespace.Biom );

    public Type17_IrisImageOcclusionOpacityCode() { }

    /// <summary>
    /// The length of 1 to 1 plus Alphabetic rejects digits and multi-letter codes before the table
    /// lookup.
    /// </summary>
    public Type17_IrisImageOcclusionOpacityCode( XmlNode root, uint recType )
      : base( root, recType, new CharacterConstraints( 1, 1, new Alphabetic() ) )
    {
      FieldNumber = 37;
      Mnemonic = "OCY";
    }

    ///<inheritdoc/>
    public override void Test()
    {
      base.Test();
    }
    protected override Result TestValue()
    {
      string name = TestNameFormat( ValueTitle );
      // The value must appear in Tables.Table20 to pass.
      return ValueElementTests.TestValueInTable<string>( this, name, Tables.Table20 );
    }
  }
}
