/*
 * Parses a container element of the Type 99 record that holds a binary object, a bits-per-pixel
 * quantity, a capture detail group and an image quality group. The constructor hands the node and
 * record type to ContainerElement and calls Parse. Parse walks the XML children once and builds
 * one element for each recognised name. Names that are neither recognised nor the comment id
 * become UnsupportedElement rather than UndefinedElement, and no mandatory children are declared.
 */
using System.Xml;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type99_PackageCBEFFBiometricDataRecord.CBEFFImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type99_PackageCBEFFBiometricDataRecord.CBEFFImage
{
  /// <summary>
  /// These attributes register with XmlSerializer the runtime types that Parse can place in
  /// Elements.
  /// </summary>
  [XmlInclude( typeof( Type99_ImageCaptureDetail ) )]
  [XmlInclude( typeof( ImageQualityBase ) )]
  [XmlInclude( typeof( UnsupportedElement ) )]
  [XmlInclude( typeof( ImageBitsPerPixelQuantityBase ) )]
  [XmlInclude( typeof( BinaryBase64ObjectBase ) )]
  public class Type99_CBEFFImage : ContainerElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "CBEFFImage", Xml_Namespace.Biom );

    public Type99_CBEFFImage( ) { }

    public Type99_CBEFFImage( XmlNode root,  uint recType )
      : base( root,  recType )
    {
      Parse();
    }

    /// <inheritdoc />
    public sealed override void Parse()
    {
      foreach( XmlNode node in RootNode.ChildNodes )
      {
        if( node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName )
        {
          // The binary object receives 999 as its field number, and the image quality group below
          // receives 102 with mnemonic BDQ. Both values come from this parser as constructor
          // arguments, not from the child classes.
          Elements.Add( new BinaryBase64ObjectBase( node,  RecordType, 999 ) );
        }
        else if( node.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName )
        {
          Elements.Add( new ImageBitsPerPixelQuantityBase( node,  RecordType ) );
        }
        else if( node.Name == Type99_ImageCaptureDetail.Info.FullyQualifiedElementName )
        {
          Elements.Add( new Type99_ImageCaptureDetail( node,  RecordType ) );
        }
        else if( node.Name == ImageQualityBase.Info.FullyQualifiedElementName )
        {
          Elements.Add( new ImageQualityBase( node,  RecordType, 102, "BDQ" ) );
        }
        else if( node.Name != An2K11_Xml.CommentId )
        {
          // Comment nodes pass through every branch and add nothing to Elements.
          Elements.Add( new UnsupportedElement( node,  RecordType ) );
        }
      }
    }
  }
}
