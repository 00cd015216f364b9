/*
 * Parses a container element whose only recognised child is a capture resolution code. The
 * constructor declares that code mandatory and then calls Parse, which walks the XML children
 * once. A matching child becomes a Type04_CaptureResolutionCode, comment nodes are dropped, and
 * any other child is kept as an UndefinedElement.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCaptureDetail
{
  /// <summary>
  /// These attributes let XmlSerializer handle the two runtime types that Parse can store in
  /// Elements.
  /// </summary>
  [XmlInclude( typeof( UndefinedElement ) )]
  [XmlInclude( typeof( Type04_CaptureResolutionCode ) )]
  public class Type04_ImageCaptureDetail : ContainerElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "ImageCaptureDetail", Xml_Namespace.Biom );

    public Type04_ImageCaptureDetail() { }

    public Type04_ImageCaptureDetail( XmlNode root, uint recType )
      : base( root, recType )
    {
      MandatoryElements = new List<Xml_Information>() { Type04_CaptureResolutionCode.Info };

      Parse();
    }

    /// <inheritdoc />
    public sealed override void Parse()
    {
      foreach( XmlNode node in RootNode.ChildNodes )
      {
        if( node.Name == Type04_CaptureResolutionCode.Info.FullyQualifiedElementName )
        {
          Elements.Add( new Type04_CaptureResolutionCode( node, RecordType ) );
        }
        else if( node.Name != An2K11_Xml.CommentId )
        {
          // Unknown children are kept, paired with this container's Info, rather than skipped, so
          // they stay in Elements next to the known child.
          Elements.Add( new UndefinedElement( node, Info, RecordType ) );
        }
      }
    }
  }
}
