/*
 * Wraps a DNA sample element and builds typed wrappers for its children as soon as it is
 * constructed from XML. Refine maps each child by fully qualified name to a wrapper type: a nested
 * biometric capture detail, image comment text, compression algorithm, pixel line length, pixel
 * density and scale units. The nested Type18_BiometricCaptureDetail runs its own Refine in its
 * constructor, so the whole subtree is built in one pass. Children that are not comments and match
 * none of these names become UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18.DNASample.BiometricCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureOrganization;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type18.DNASample
{
  /// <summary>
  /// Type-18 record - 
  /// </summary>
  [XmlInclude(typeof(ImageCommentTextBase))]
  [XmlInclude(typeof(Type18_BiometricCaptureDetail))]
  [XmlInclude(typeof(ImageCompressionAlgorithmTextBase))]
  [XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
  [XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
  [XmlInclude(typeof(ImageScaleUnitsCodeBase))]
  [XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
  [XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
  [XmlInclude(typeof(UnsupportedElement))]
  public class Type18_DNASample : ContainerElement
  {
    /// <summary>
    /// Identifies this element by its name in the Biom namespace; callers compare child names
    /// against its FullyQualifiedElementName.
    /// </summary>
    static public readonly Xml_Information Info = new Xml_Information("DNASample", Xml_Namespace.Biom); 

    #region Construction

    /// <summary>
    /// The parameterless constructor does not run Refine. XmlSerializer requires a public
    /// parameterless constructor to create instances.
    /// </summary>
    public Type18_DNASample() { }

    /// <summary>
    /// The root and record type go to the base first, so RootNode and RecordType are set before
    /// Refine reads them.
    /// </summary>
    public Type18_DNASample(XElement root, uint recType) : base(root, recType) { Refine(); }

    #endregion

    #region Methods

    /// <summary>
    /// Sealed because the constructor calls it, so subclasses cannot change what happens during
    /// construction.
    /// </summary>
    public sealed override void Refine()
    {
      foreach (XElement e in RootNode.Elements())
      {
        // Each child produces at most one wrapper, and Elements keeps document order because the
        // loop appends as it goes.
        if (e.FullyQualifiedName() == Type18_BiometricCaptureDetail.Info.FullyQualifiedElementName)
          Elements.Add(new Type18_BiometricCaptureDetail(e, RecordType));
        else if (e.FullyQualifiedName() == ImageCommentTextBase.Info.FullyQualifiedElementName)
          Elements.Add(new ImageCommentTextBase(e, RecordType, 20));
        else if (e.FullyQualifiedName() == (ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName))
          Elements.Add(new ImageCompressionAlgorithmTextBase(e, RecordType));
        else if (e.FullyQualifiedName() == (ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName))
          Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(e, RecordType));
        else if (e.FullyQualifiedName() == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
          Elements.Add(new ImageHorizontalPixelDensityValueBase(e, RecordType));
        else if (e.FullyQualifiedName() == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
          Elements.Add(new ImageScaleUnitsCodeBase(e, RecordType));
        else if (e.FullyQualifiedName() == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
          Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(e, RecordType));
        else if (e.FullyQualifiedName() == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
          Elements.Add(new ImageVerticalPixelDensityValueBase(e, RecordType));
        else if (e.FullyQualifiedName() != SharedConstants.CommentId) Elements.Add(new UnsupportedElement(e, RecordType));
      }
    }

    #endregion Methods


  }
}
