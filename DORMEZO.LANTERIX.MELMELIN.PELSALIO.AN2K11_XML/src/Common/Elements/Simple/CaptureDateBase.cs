/*
 * Parses a date element whose child is one of several date forms, then sets its character limits
 * to match the form it found. The constructor sets the field number and mnemonic from its
 * arguments, runs Parse to fill Elements from the XML children, and only then calls
 * SetDependentValues, which reads the first parsed child. In the reverse order Elements would
 * still be empty, so the ten-character format would always be chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Utilities;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
  [XmlInclude( typeof( UndefinedElement ) )]
  public class CaptureDateBase : LocalDateBase
  {
    public static Xml_Information Info = new Xml_Information( "CaptureDate", Xml_Namespace.Biom );

    public CaptureDateBase() { }
    public CaptureDateBase( XmlNode root, uint recType, uint fldNum, string mnem )
      : base( root, recType )
    {
      FieldNumber = fldNum;
      Mnemonic = mnem;

      Parse();

      SetDependentValues();
    }

    /// <summary>
    /// This method sets the dependent values on the element (currently just changes the CharFormat depending on the type of date element that is defining it)
    /// </summary>
    private void SetDependentValues()
    {
      Element vn = Elements.FirstOrDefault(); //the element type is not given, so it has to be determined by the element defining it
      // A missing child and a Date child both get ten characters of digits and dashes: a 4-digit
      // year, a dash, 2 digits, a dash and 2 digits make 4+1+2+1+2 = 10.
      if( vn == null || vn.RootNode.Name == Date.Info.FullyQualifiedElementName )
      {
        CharFormat = new CharacterConstraints( 10, 10, new NumericSpecial( CharTypeSpecial.DashSpecialChar() ) );
      }
      else if( vn.RootNode.Name == YearMonth.Info.FullyQualifiedElementName )
      {
        // A YearMonth child gives 4 + 1 + 2 = 7 characters with one dash.
        CharFormat = new CharacterConstraints( 7, 7, new NumericSpecial( CharTypeSpecial.DashSpecialChar() ) );
      }
      else
      {
        // Any other first-child name falls through to four plain digits. Only the first child is
        // looked at, so later children never change the format.
        CharFormat = new CharacterConstraints( 4, 4,
          new Numeric() );
      }
    }

    /// <summary>
    /// Sealing means the constructor's call to Parse cannot reach a further override in a derived
    /// class.
    /// </summary>
    public sealed override void Parse()
    {
      foreach( XmlNode node in RootNode.ChildNodes )
      {
        // Names found in ValidSubElements are built by SubGroupUtils.GetDateSubElement. Comment
        // nodes are skipped, and any other name is kept as an UndefinedElement tied to this
        // element's Info.
        List<Xml_Information> vns = this.ValidSubElements;
        if( vns.Any( vn => vn.FullyQualifiedElementName == node.Name ) )
        {
          this.Elements.Add( SubGroupUtils.GetDateSubElement( node, this.RecordType ) );
        }
        else if( node.Name != An2K11_Xml.CommentId )
        {
          this.Elements.Add( new UndefinedElement( node, Info, this.RecordType ) );
        }
      }
    }
  }
}
