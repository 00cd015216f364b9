/*
 * Represents a value element whose text must be two or three alphabetic characters and must also
 * be one of four fixed codes. The constructor passes the XML node, the record type and those
 * character limits to ValueElement, then labels the element as field 15 with mnemonic LOS.
 * TestValue is the override that adds the code-list check.
 */
using System.Xml;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MajorCasePrintSegmentOffset
{
  public class SegmentLocationCodeBase : ValueElement
  {
    /// <summary>
    /// Shared by every instance, it holds the element name and namespace that identify this element
    /// in the XML.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information( "SegmentLocationCode", Xml_Namespace.Biom );
    public SegmentLocationCodeBase() { }

    public SegmentLocationCodeBase( XmlNode root, uint recType )
      : base( root, recType, new CharacterConstraints( 2, 3, new Alphabetic() ) )
    {
      FieldNumber = 15;
      Mnemonic = "LOS";
    }

    ///<inheritdoc/>
    public override void Test()
    {
      base.Test();
    }
    protected override Result TestValue()
    {
      string name = TestNameFormat( ValueTitle );
      // NA has two letters and the other three codes have three, so all four candidates fit the
      // 2-to-3 character limit set in the constructor.
      string[] lstCanddiates = new string[] { "PRX", "DST", "MED", "NA" };
      string value = GetValueString( AllowWhiteSpace );
      // The value is read with the element's AllowWhiteSpace setting and checked at level L1
      // against the four candidates.
      return AssertTest.MemberOf( eLevel.L1, name, value, lstCanddiates );
    }
  }
}
