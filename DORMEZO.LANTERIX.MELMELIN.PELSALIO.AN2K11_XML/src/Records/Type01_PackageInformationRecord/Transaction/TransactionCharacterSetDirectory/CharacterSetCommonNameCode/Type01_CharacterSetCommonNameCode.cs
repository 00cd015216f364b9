/*
 * Holds a one-to-sixteen character printable ASCII value of the Type 1 record, as field 15 with
 * mnemonic CSN. The constructor passes those limits to ValueElement and then fixes the record type
 * to Type01PackageInformationRecord.RecType. TestValue delegates to
 * ValueElementTests.TestOpaqueValue.
 */
using System.Xml;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode
{
  public class Type01_CharacterSetCommonNameCode : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "CharacterSetCommonNameCode", Xml_Namespace.Biom );

    #region Construction
    public Type01_CharacterSetCommonNameCode( XmlNode root, uint recType )
      : base( root, recType, new CharacterConstraints( 1, 16, new AsciiPrintable() ) )
    {
      // The recType argument still goes to the base constructor, but this assignment replaces it
      // afterwards. An instance therefore reports the Type 1 record type whatever the caller
      // passed.
      RecordType = Type01PackageInformationRecord.RecType;
      FieldNumber = 15;
      Mnemonic = "CSN";
    }
    public Type01_CharacterSetCommonNameCode() { }
    #endregion

    #region Value Element Implementation
    protected override Result TestValue()
    {
      // Unlike the sibling index code, no range or code list is passed in here, so only the
      // opaque-value test applies.
      return ValueElementTests.TestOpaqueValue( this, "" );
    }
    #endregion
  }
}
