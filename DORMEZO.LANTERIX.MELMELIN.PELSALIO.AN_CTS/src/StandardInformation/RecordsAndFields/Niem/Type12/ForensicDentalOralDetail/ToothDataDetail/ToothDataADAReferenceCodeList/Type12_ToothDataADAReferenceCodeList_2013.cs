/*
 * Parses the tooth data reference code list container. The constructor fixes its bounds and
 * mandatory child, then calls Refine, which turns each reference code text child into a typed
 * element. It skips comments and keeps unknown nodes as UndefinedElement entries.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.ToothDataDetail.ToothDataADAReferenceCodeList
{
  /// <summary>
  /// These are the two types that Refine can place in Elements, made known to the serializer.
  /// </summary>
  [XmlInclude(typeof(Type12_ToothADAReferenceCodeText_2013))]
  [XmlInclude(typeof(UndefinedElement))]
  public class Type12_ToothDataADAReferenceCodeList_2013 : ContainerElement
  {
    /// <summary>
    /// Required for Serialization
    /// </summary>
    public Type12_ToothDataADAReferenceCodeList_2013()
    {
      // The container itself must occur exactly once within its parent.
      CardinalityMin = 1;
      CardinalityMax = 1;
    }

    public Type12_ToothDataADAReferenceCodeList_2013(XElement root, uint recType)
      : base(root, recType)
    {
      CardinalityMin = 1;
      CardinalityMax = 1;

      // At least one reference code text must be present for the mandatory check.
      MandatoryElements = new List<Xml_Information>
      {
        Type12_ToothADAReferenceCodeText_2013.Info
      };

      // Refine is called after the bounds and mandatory list are set, so parsing happens as part
      // of construction.
      Refine();
    }

    /// <summary>
    /// Sealed, so the constructor's call stays on this version. Every child whose fully qualified
    /// name matches the reference code text Info becomes its own typed element, in document order.
    /// Comment nodes are skipped. Anything else is kept as an UndefinedElement owned by this
    /// container's Info.
    /// </summary>
    public override sealed void Refine()
    {
      // Look at each of the elements
      foreach (var element in RootNode.Elements())
      {
        // Is it a ToothADAReferenceCodeText
        if (XNode_Ext.FullyQualifiedName(element) == Type12_ToothADAReferenceCodeText_2013.Info.FullyQualifiedElementName)
          Elements.Add(new Type12_ToothADAReferenceCodeText_2013(element, RecordType));
        // Is it a Comment
        else if (XNode_Ext.FullyQualifiedName(element) == SharedConstants.CommentId)
          continue;
        // We don't know what this is
        else
          Elements.Add(new UndefinedElement(element, Info, RecordType));
      }
    }

    /// <summary>
    /// The parent tooth data detail matches this name to build this container.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ToothDataADAReferenceCodeList", Xml_Namespace.Biom);
  }
}
