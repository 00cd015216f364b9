/*
 * Parses a field-type element of the Type 17 record that groups an opacity code, a category code,
 * a vertex count and vertices. The constructor sets field 37 and mnemonic NEO, sets CardinalityMin
 * to 0 with no maximum, lists all four children as mandatory, then calls Parse. Parse walks the
 * XML children once and builds each known child with this record type. The two vertex-related
 * children also receive this element's field number; comment nodes are dropped and unknown names
 * become UndefinedElement entries.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageOcclusion
{
  [XmlInclude( typeof( UndefinedElement ) )]
  [XmlInclude( typeof( Type17_ImageFeatureVertex ) )]
  [XmlInclude( typeof( Type17_ImageFeatureVertexQuantity ) )]
  [XmlInclude( typeof( Type17_IrisImageOcclusionOpacityCode ) )]
  [XmlInclude( typeof( Type17_IrisImageOcclusionCategoryCode ) )]
  public class Type17_IrisImageOcclusion : FieldTypeElement
  {
    public static readonly Xml_Information Info = new Xml_Information( "IrisImageOcclusion", Xml_Namespace.Biom );

    public Type17_IrisImageOcclusion() { }

    /// <inheritdoc />
    public Type17_IrisImageOcclusion( XmlNode root, uint recType )
      : base( root, recType )
    {
      //This is defined in Table 1, ANSI/PELSALIO-MELMELIN 1-2011 Update 2013
      FieldNumber = 37;
      Mnemonic = "NEO";
      //Minimum Occurrence on Type17_PackageIrisImageRecord.IrisInformation.NumberIrisImage = '0'
      CardinalityMin = 0;
      CardinalityMax = null;
      // These four children are mandatory inside each occurrence, while the minimum of 0 set above
      // lets the occurrence itself be absent.
      MandatoryElements = new List<Xml_Information>() 
      {
        Type17_IrisImageOcclusionOpacityCode.Info ,
        Type17_IrisImageOcclusionCategoryCode.Info,
        Type17_ImageFeatureVertexQuantity.Info,
        Type17_ImageFeatureVertex.Info
      };
      Parse();
    }

    /// <inheritdoc />
    public sealed override void Parse()
    {
      foreach( XmlNode node in RootNode.ChildNodes )
      {
        if( node.Name == Type17_IrisImageOcclusionOpacityCode.Info.FullyQualifiedElementName )
        {
          Elements.Add( new Type17_IrisImageOcclusionOpacityCode( node, RecordType ) );
        }
        else if( node.Name == Type17_IrisImageOcclusionCategoryCode.Info.FullyQualifiedElementName )
        {
          Elements.Add( new Type17_IrisImageOcclusionCategoryCode( node, RecordType ) );
        }
        else if( node.Name == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName )
        {
          // The vertex quantity receives this field's number and the value 3 as its last argument.
          Elements.Add( new Type17_ImageFeatureVertexQuantity( node, RecordType, this.FieldNumber, 3 ) );
        }
        else if( node.Name == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName )
        {
          // The object initialiser runs after the Type17_ImageFeatureVertex constructor, so
          // CardinalityMin 3 replaces any minimum that constructor set.
          Elements.Add( new Type17_ImageFeatureVertex( node, RecordType, FieldNumber ) { CardinalityMin = 3 } );
        }
        else if( node.Name != An2K11_Xml.CommentId )
        {
          Elements.Add( new UndefinedElement( node, Info, RecordType ) );
        }
      }

    }
  }
}
