/*
 * Models a polygon vertex container that must hold a horizontal and a vertical coordinate child,
 * with a cardinality of 2 to 99. The constructor stores the caller's field number, declares both
 * coordinate Info entries as mandatory and then calls Refine. Refine walks the XML children in
 * document order and wraps each one as a typed coordinate or an UndefinedElement. It skips nodes
 * matching SharedConstants.CommentId.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups
{
  /// <summary>
  /// Defines a vertex for a polygon, leader line, etc.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(PositionHorizontalCoordinateValueBase))]
  [System.Xml.Serialization.XmlInclude(typeof(PositionVerticalCoordinateValueBase))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  public class PositionPolygonVertexBase : ContainerElement
  {
    
    public static readonly Xml_Information Info = new Xml_Information("PositionPolygonVertex", Xml_Namespace.Biom);

    protected UInt32 FieldNumber;

    public PositionPolygonVertexBase () {}

    public PositionPolygonVertexBase (XElement root, UInt32 recType, UInt32 fldNum)
      : base(root, recType)
    {
      // This must be set before Refine runs, because every coordinate child is built with this
      // value; if it were moved after the call, the children would get the UInt32 default of 0.
      FieldNumber = fldNum;
      CardinalityMin = 2;
      CardinalityMax = 99;
      MandatoryElements = new List<Xml_Information>
      {
        PositionHorizontalCoordinateValueBase.Info,
        PositionVerticalCoordinateValueBase.Info,
      };

      Refine();
    }

    /// <summary>
    /// Unknown children are kept as UndefinedElement entries tied to this container's Info rather
    /// than dropped, and a repeated coordinate node yields a repeated entry.
    /// </summary>
    public sealed override void Refine ()
    {
      foreach (XElement node in RootNode.Elements())
      {
        if (node.FullyQualifiedName() == PositionHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
          Elements.Add(new PositionHorizontalCoordinateValueBase(node, RecordType, FieldNumber));
        else if (node.FullyQualifiedName() == PositionVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
          Elements.Add(new PositionVerticalCoordinateValueBase(node, RecordType, FieldNumber));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new UndefinedElement(node, Info, RecordType));
      }
    }
  }
}
