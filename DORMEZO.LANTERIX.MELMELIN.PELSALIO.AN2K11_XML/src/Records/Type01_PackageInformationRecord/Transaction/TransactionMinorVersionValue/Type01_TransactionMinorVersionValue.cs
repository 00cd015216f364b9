/*
 * Holds the two-digit minor version value of the Type 1 record, as field 2 with mnemonic VER, and
 * accepts only the exact string 00.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionMinorVersionValue
{
  /// <summary>
  /// This element declares the minor version of the <i><b>ANSI/PELSALIO-MELMELIN 1-2011:Update:2013:NIENC-2013-02</b></i> standard to which a transaction conforms.
  /// </summary>
  public class Type01_TransactionMinorVersionValue : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "TransactionMinorVersionValue", Xml_Namespace.Biom );

    public Type01_TransactionMinorVersionValue() { }

    public Type01_TransactionMinorVersionValue( XmlNode root, uint recType )
      : base( root, recType, new CharacterConstraints( 2, 2, new Numeric() ) )
    {
      FieldNumber = 2;
      Mnemonic = "VER";
      // The only value TestValue accepts, 00, consists entirely of zeros, so leading zeros are
      // allowed for this element.
      AllowLeadingZeros = true;
    }


    protected override Result TestValue()
    {
      string name = TestNameFormat( ValueTitle );
      // The value is read with AllowWhiteSpace and compared as a string rather than a number, so 0
      // is not equal to 00. A value of 000 also exceeds the two-character limit.
      return AssertTest.Equal( eLevel.L1, name, GetValueString( AllowWhiteSpace ), "00" );
    }
  }
}
