/*
 * Wraps a biometric capture detail element and turns each child into a typed wrapper when the
 * element is constructed from XML. Refine matches children by fully qualified name against capture
 * location, capture UTC date-time, capture date and capture organization. Capture date children
 * are recognized but stored as UnsupportedElement. Anything else that is not a comment also
 * becomes UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18.DNASample.BiometricCaptureDetail
{
  /// <summary>
  /// Type-18 record - 
  /// </summary>
  [XmlInclude(typeof(CaptureLocationBase))]
  [XmlInclude(typeof(CaptureUTCDateTimeBase))]
  [XmlInclude(typeof(CaptureDateBase))]
  [XmlInclude(typeof(UnsupportedElement))]
  [XmlInclude(typeof(CaptureOrganizationBase))]
  [XmlInclude(typeof(UnsupportedElement))]
  public class Type18_BiometricCaptureDetail : ContainerElement
  {
    /// <summary>
    /// Type18_DNASample compares its children against this name to decide when to build this
    /// wrapper.
    /// </summary>
    static public readonly Xml_Information Info = new Xml_Information("BiometricCaptureDetail", Xml_Namespace.Biom);

    #region Construction

    /// <summary>
    /// Constructor.
    /// </summary>
    public Type18_BiometricCaptureDetail() { }
    /// <summary>
    /// Constructor.
    /// </summary>
    public Type18_BiometricCaptureDetail(XElement root, uint recType) : base(root, recType) { Refine(); }

    #endregion Construction

    #region Methods

    /// <summary>
    /// Sealing Refine stops subclasses from overriding a method that the constructor calls.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (XElement e in RootNode.Elements())
      {
        // Children are handled in document order, so Elements keeps their original sequence, and
        // each child produces at most one wrapper.
        if (e.FullyQualifiedName() == CaptureLocationBase.Info.FullyQualifiedElementName)
          Elements.Add(new CaptureLocationBase(e, RecordType));
        else if (e.FullyQualifiedName() == (CaptureUTCDateTimeBase.Info.FullyQualifiedElementName))
          Elements.Add(new CaptureUTCDateTimeBase(e, RecordType));
        else if (e.FullyQualifiedName() == (CaptureDateBase.Info.FullyQualifiedElementName))
          Elements.Add(new UnsupportedElement(e, RecordType));
        else if (e.FullyQualifiedName() == CaptureOrganizationBase.Info.FullyQualifiedElementName)
          Elements.Add(new CaptureOrganizationBase(e, RecordType));
        else if (e.FullyQualifiedName() != SharedConstants.CommentId) Elements.Add(new UnsupportedElement(e, RecordType));
      }
    }

    #endregion Methods
  }
}
