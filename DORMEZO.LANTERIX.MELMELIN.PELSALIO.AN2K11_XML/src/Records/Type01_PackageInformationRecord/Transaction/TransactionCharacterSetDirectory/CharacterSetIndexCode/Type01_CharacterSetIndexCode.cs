/*
 * Holds a one-to-three digit code of the Type 1 record and checks it against two allowed ranges,
 * turning the result into a warning for one particular value. The constructor passes the digit
 * limits to ValueElement, forces RecordType to the Type 1 record type and sets field 15 with
 * mnemonic CSI. TestValue runs the range check first, then an equality check whose outcome can
 * rewrite that range result.
 */
using System.Collections.Generic;
using System.Xml;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode
{
  public class Type01_CharacterSetIndexCode : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "CharacterSetIndexCode", Xml_Namespace.Biom );

    #region Construction
    public Type01_CharacterSetIndexCode( XmlNode root, uint recType )
      : base( root, recType, new CharacterConstraints( 1, 3, new Numeric() ) )
    {
      RecordType = Type01PackageInformationRecord.RecType;
      FieldNumber = 15;
      Mnemonic = "CSI";
    }
    public Type01_CharacterSetIndexCode() { }
    #endregion

    #region Value Element Implementation
    protected override Result TestValue()
    {
      string name = TestNameFormat( ValueTitle );
      string value = GetValueString( AllowWhiteSpace );
      // Two ranges are given, 0 to 4 and 128 to 999. A value such as 50 lies between them, and 999
      // is the largest value three digits can hold.
      List<ValueRange> ranges = new List<ValueRange>() { new ValueRange( (uint)0, 4 ), new ValueRange( (uint)128, 999 ) };
      Result result = AssertTest.MemberOfMultipleRanges( eLevel.L1, name, value, ranges );
      //add in warning if this indexCode equals 1
      Result wResult = AssertTest.Equal( eLevel.L1, name, value, (uint)1 );
      // When the value is 1, the range result keeps its message with the legacy note appended, and
      // its status is set to Warning, replacing whatever status the range check gave. wResult
      // itself is not returned.
      if( wResult.Results == eResult.Ok )
      {
        result.Message = result.Message + "Value present (1) is a Legacy Value.";
        result.Results = eResult.Warning;
      }
      return result;
    }
    #endregion
  }
}
