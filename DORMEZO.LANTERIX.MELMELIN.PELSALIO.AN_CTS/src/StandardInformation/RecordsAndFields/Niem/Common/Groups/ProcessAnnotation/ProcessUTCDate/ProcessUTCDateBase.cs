/*
 * Represents the UTC date child of a process annotation, whose content is read from a nested
 * DateTime element. The constructor lists DateTime.Info as the one valid sub-element and sets
 * AllowLeadingZeros. It then calls Refine, which wraps matching children as DateTime and other
 * non-comment children as UndefinedElement. Test runs the base checks first and then appends the
 * result of ValueElementTests.TestUtcDateXml to Results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DateTime = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements.DateTime;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessUTCDate
{
  /// <summary>
  /// Defines the date of the occurrence of an identified process.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(Info_XX_902_GMT_2011_Niem))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  [System.Xml.Serialization.XmlInclude(typeof(DateTime))]
  public class ProcessUTCDateBase : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information("ProcessUTCDate", Xml_Namespace.Biom);

    public ProcessUTCDateBase () {}

    public ProcessUTCDateBase (XElement root, UInt32 recType)
      : base(root, recType)
    {
      // ValidSubElements has to be filled before Refine is called, because Refine reads it to
      // classify each child.
      ValidSubElements = new System.Collections.Generic.List<Xml_Information>
      {
        DateTime.Info,
      };

      AllowLeadingZeros = true;

      Refine();
    }

    public override ValueDescriptions ValueDescriptions
    {
      // Unlike the other descriptors in these groups, this one is built from RecordType, and a new
      // instance is made on each get.
      get { return new Info_XX_902_GMT_2011_Niem (RecordType); }
    }

    public sealed override void Refine ()
    {
      foreach (XElement node in RootNode.Elements())
      {
        // Any child whose name appears in ValidSubElements becomes a DateTime, whichever entry it
        // matched. If another entry were added to the list, its nodes would still be built as
        // DateTime objects.
        if (ValidSubElements.ToList().Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
          Elements.Add(new DateTime(node, RecordType));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new UndefinedElement(node, Info, RecordType));
      }
    }

    public override void Test ()
    {
      base.Test();
      // This runs after base.Test, so the UTC date result follows the base results in Results.
      Results.Add(ValueElementTests.TestUtcDateXml(this));
    }
  }
}
