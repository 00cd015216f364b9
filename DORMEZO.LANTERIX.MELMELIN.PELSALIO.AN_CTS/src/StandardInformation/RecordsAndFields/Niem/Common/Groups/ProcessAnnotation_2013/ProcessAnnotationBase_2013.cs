/*
 * Models the 2013 form of the process annotation group. It reuses the 2011 constructor for field
 * number 902, mnemonic ANN and cardinality. It then replaces the mandatory list so that the name
 * and description entries point at the 2013 types. The base constructor calls Refine, which this
 * class overrides, so the 2013 mapping is the one that runs during construction. Date and owner
 * children still map to the shared types, while name and description children map to
 * ProcessNameBase_2013 and ProcessDescriptionTextBase_2013. Unknown children become
 * UndefinedElement entries tied to this class's own Info.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013.ProcessDescriptionText_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013.ProcessName_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013
{
  [System.Xml.Serialization.XmlInclude(typeof(ProcessUTCDateBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessNameBase_2013))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessDescriptionTextBase_2013))]
  [System.Xml.Serialization.XmlInclude(typeof(ProcessOwnerTextBase))]
  public class ProcessAnnotationBase_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessAnnotationBase_2011
  {
    /// <summary>
    /// Declares a separate static Info that hides the inherited one, so inside this class Info
    /// refers to this field.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ProcessAnnotation", Xml_Namespace.Biom);
    
    public ProcessAnnotationBase_2013 () {}

    public ProcessAnnotationBase_2013 (XElement root, UInt32 recType)
      : base(root, recType)
    {
      // This runs after the base constructor has already called Refine, so Elements is filled
      // before this list is replaced. Refine does not read MandatoryElements, so this order does
      // not change which elements get built.
      MandatoryElements = new List<Xml_Information>
      {
        ProcessUTCDateBase.Info,
        ProcessNameBase_2013.Info,
        ProcessOwnerTextBase.Info,
        ProcessDescriptionTextBase_2013.Info,
      };
    }

    /// <summary>
    /// Sealed, so subclasses of this type cannot override Refine again and the base constructor
    /// always reaches this mapping.
    /// </summary>
    public sealed override void Refine ()
    {
      foreach (XElement node in RootNode.Elements())
      {
        // Date and owner nodes are still built as the shared 2011-era types; only name and
        // description switch to their 2013 classes.
        if (node.FullyQualifiedName() == ProcessUTCDateBase.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessUTCDateBase(node, RecordType));
        else if (node.FullyQualifiedName() == ProcessNameBase_2013.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessNameBase_2013(node, RecordType));
        else if (node.FullyQualifiedName() == ProcessOwnerTextBase.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessOwnerTextBase(node, RecordType));
        else if (node.FullyQualifiedName() == ProcessDescriptionTextBase_2013.Info.FullyQualifiedElementName)
          Elements.Add(new ProcessDescriptionTextBase_2013(node, RecordType));
        else if (node.FullyQualifiedName() != SharedConstants.CommentId)
          Elements.Add(new UndefinedElement(node, Info, RecordType));
      }
    }
  }
}
