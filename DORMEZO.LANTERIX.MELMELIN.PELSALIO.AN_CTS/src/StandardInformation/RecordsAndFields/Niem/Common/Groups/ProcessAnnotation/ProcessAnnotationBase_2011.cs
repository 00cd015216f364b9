/*
 * Models the process annotation group with field number 902 and mnemonic ANN. It sets a
 * cardinality minimum of 0. The constructor lets the base read the root and fixes the four
 * mandatory children: UTC date, name, owner and description. It then calls Refine, which turns
 * each XML child into its matching typed element in document order. Children with any other name
 * become UndefinedElement entries owned by this group, and nodes matching
 * SharedConstants.CommentId are left out. Refine is virtual, so a derived type can replace the
 * child mapping, and it can also reset the mandatory list.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessOwnerText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessUTCDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation
{
  /// <summary>
  /// XmlInclude tells XmlSerializer which concrete child types may show up in Elements.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessUTCDateBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessNameBase_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessOwnerTextBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessDescriptionTextBase_2011))]
  public class ProcessAnnotationBase_2011 : FieldTypeElement
  {
    public static readonly Xml_Information Info = new Xml_Information("ProcessAnnotation", Xml_Namespace.Biom);

    public ProcessAnnotationBase_2011 () {}

    public ProcessAnnotationBase_2011 (XElement root, UInt32 recType)
      : base(root, recType)
    {
      FieldNumber       = 902;
      Mnemonic          = "ANN";
      CardinalityMin    = 0;
      // CardinalityMax is given null here, where the other groups assign a number.
      CardinalityMax    = null;
      MandatoryElements = new List<Xml_Information>
      {
        ProcessUTCDateBase.Info,
        ProcessNameBase_2011.Info,
        ProcessOwnerTextBase.Info,
        ProcessDescriptionTextBase_2011.Info,
      };

      // Refine reads RootNode, RecordType and the static Info values, not MandatoryElements.
      Refine();
    }

    public override void Refine ()
    {
      // Each child is matched against one name at a time, so two ProcessName nodes produce two
      // separate entries.
      foreach (XElement node in RootNode.Elements())
      {
        if (node.FullyQualifiedName() == ProcessUTCDateBase.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessUTCDateBase(node, RecordType));
        else if (node.FullyQualifiedName() == ProcessNameBase_2011.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessNameBase_2011(node, RecordType));
        else if (node.FullyQualifiedName() == ProcessOwnerTextBase.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessOwnerTextBase(node, RecordType));
        else if (node.FullyQualifiedName() == ProcessDescriptionTextBase_2011.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessDescriptionTextBase_2011(node, RecordType));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new UndefinedElement(node, Info, RecordType));
      }
    }
  }
}
