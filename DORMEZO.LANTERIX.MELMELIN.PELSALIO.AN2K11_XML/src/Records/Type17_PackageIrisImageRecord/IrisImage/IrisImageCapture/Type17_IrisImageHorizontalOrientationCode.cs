/*
 * Holds a numeric code of the Type 17 record, as field 16 with mnemonic IHO. The value is limited
 * to one or two digits and tested against the range 0 to 2. The constructor passes the digit
 * limits to ValueElement. TestValue reads the value with AllowWhiteSpace and calls
 * AssertTest.InclusiveRange at level L1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageCapture
{
  /// <summary>
  /// This element specifies the horizontal positioning of the subject's head. It is a one-digit numeric code capturing its value according to Table 15 in the <i><b>ANSI/PELSALIO-MELMELIN 1-2011:Update:2013:NIENC-2013-02</b></i> standard.
  /// </summary>
  public class Type17_IrisImageHorizontalOrientationCode : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "IrisImageHorizontalOrientationCode", Xml_Namespace.Biom );

    public Type17_IrisImageHorizontalOrientationCode() { }

    public Type17_IrisImageHorizontalOrientationCode( XmlNode root, uint recType )
      : base( root, recType, new CharacterConstraints( 1, 2, new Numeric() ) )
    {
      FieldNumber = 16;
      Mnemonic = "IHO";
    }

    ///<inheritdoc/>
    public override void Test()
    {
      base.Test();
    }
    protected override Result TestValue()
    {
      string name = TestNameFormat( ValueTitle );
      string value = GetValueString( AllowWhiteSpace );
      // A value such as 12 meets the one-to-two digit limit but is above the upper bound 2. In
      // that case the range check, not the character limit, rejects it.
      return AssertTest.InclusiveRange( eLevel.L1, name, value, (uint)0, 2 );
    }
  }
}
