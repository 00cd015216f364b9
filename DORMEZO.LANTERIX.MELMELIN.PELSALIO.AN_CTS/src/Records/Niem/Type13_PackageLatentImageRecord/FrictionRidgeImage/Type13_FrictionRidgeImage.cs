/*
 * Maps the children of a Type-13 friction ridge image XML node onto typed element objects, and
 * does the same one level down for the image quality block. Each container's constructor sets its
 * cardinality and the child names that must be present, then calls Refine. Refine walks the child
 * nodes once and builds one wrapper per recognized name into Elements. It skips comment nodes and
 * keeps any other node as an UndefinedElement. The position code type is used by both containers
 * and is told apart only by the mnemonic passed to it.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FrictionRidgeImage
{
  using System.Linq;
  using System.Xml;
  using StandardInformation.Tables.AnsiPelsalioTableListing;
  using StandardInformation.ValueDescriptions.CharacterConstraints;
  using StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using Tests.Niem;
  using Classes;
  using Classes.Niem;
  using Classes.Niem.ElementTypes;
  using Library.Classes;
  using Library.Enumerations;
  using Common.Simple;
  using ImageCaptureDetail;
  using FingerprintImageImpressionCaptureCategoryCode;
  using FingerprintImageMajorCasePrint;
  using ImageCompressionAlgorithmText;
  using UndefinedRecord;
  using Utilities.NiemUtils;

  /// <summary>
  /// Type-13 FRICTION RIDGE IMAGE
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(ImageScaleUnitsCodeBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ImageHorizontalLineLengthPixelQuantityBase))]
  [System.Xml.Serialization.XmlInclude(typeof(BinaryBase64ObjectBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
  [System.Xml.Serialization.XmlInclude(typeof(Type13_ImageCaptureDetail))]
  [System.Xml.Serialization.XmlInclude(typeof(ImageCommentTextBase))]
  [System.Xml.Serialization.XmlInclude(typeof(Type13_ImageCompressionAlgorithmText))]
  [System.Xml.Serialization.XmlInclude(typeof(ImageVerticalPixelDensityValueBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ImageHorizontalPixelDensityValueBase))]
  [System.Xml.Serialization.XmlInclude(typeof(ImageVerticalLineLengthPixelQuantityBase))]
  [System.Xml.Serialization.XmlInclude(typeof(Type13_FingerprintImageMajorCasePrint))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  [System.Xml.Serialization.XmlInclude(typeof(Type13_FrictionRidgePositionCode))]
  [System.Xml.Serialization.XmlInclude(typeof(Type13_FrictionRidgeImageQuality))]
  public class Type13_FrictionRidgeImage : ContainerElement
  {
    /// <summary>
    /// NIEM metadata
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("FrictionRidgeImage", Xml_Namespace.Biom);

    /// <summary>
    /// Initializes a new instance of the Type13_FrictionRidgeImage class.
    /// Default constructor
    /// </summary>
    public Type13_FrictionRidgeImage()
    {
    }

    /// <summary>
    /// Initializes a new instance of the Type13_FrictionRidgeImage class.
    /// </summary>
    /// <param name="root">Xml node that defines the Element</param>
    /// <param name="recType">Type of AN record.</param>
    public Type13_FrictionRidgeImage(XmlNode root, uint recType)
      : base(root, recType)
    {
      // The image block may be absent and may appear at most once: minimum 0, maximum 1.
      CardinalityMin = 0;
      CardinalityMax = 1;

      // These eleven names must be present among the children. Comment text, major case print and
      // image quality are parsed by Refine but left out of this list, so they are optional.
      // Compression is listed by the base class Info because Type13_ImageCompressionAlgorithmText
      // declares no Info of its own and inherits that static field, so the name matches the
      // subtype that Refine builds.
      MandatoryElements = new System.Collections.Generic.List<Xml_Information>(new[]
      {
        BinaryBase64ObjectBase.Info,
        ImageBitsPerPixelQuantityBase.Info,
        Type13_ImageCaptureDetail.Info,
        ImageCompressionAlgorithmTextBase.Info,
        ImageHorizontalLineLengthPixelQuantityBase.Info,
        ImageHorizontalPixelDensityValueBase.Info,
        ImageScaleUnitsCodeBase.Info,
        ImageVerticalLineLengthPixelQuantityBase.Info,
        ImageVerticalPixelDensityValueBase.Info,
        FingerprintImageImpressionCaptureCategoryCodeBase.Info,
        Type13_FrictionRidgePositionCode.Info
      });

      // Refine runs last, after the base constructor has been given root and recType and after the
      // mandatory list is set. Because Refine is sealed, this call from the constructor cannot
      // reach a further override.
      Refine();
    }

    /// <inheritdoc />
    public sealed override void Refine()
    {
      // This is a single pass in document order, and each child yields at most one element. A name
      // that occurs twice therefore produces two entries rather than one merged entry.
      foreach (XmlNode node in RootNode.ChildNodes)
      {
        // Each node name is compared exactly against a fully qualified element name, and the first
        // matching branch wins. Reordering the branches only matters if two Info objects ever
        // share a name.
        if (node.Name == BinaryBase64ObjectBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new BinaryBase64ObjectBase(node, RecordType, 999));
        }
        else if (node.Name == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageBitsPerPixelQuantityBase(node, RecordType));
        }
        else if (node.Name == Type13_ImageCaptureDetail.Info.FullyQualifiedElementName)
        {
          Elements.Add(new Type13_ImageCaptureDetail(node, RecordType));
        }
        else if (node.Name == ImageCommentTextBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageCommentTextBase(node, RecordType, 20));
        }
        else if (node.Name == ImageCompressionAlgorithmTextBase.Info.FullyQualifiedElementName)
        {
          // The node is matched by the base element name but built as the Type-13 subtype. Its
          // TestValue accepts only NONE, JPEGL, JP2L or PNG and fails any other value at
          // eLevel.Fail, instead of the base class lookup in the compression code table.
          Elements.Add(new Type13_ImageCompressionAlgorithmText(node, RecordType));
        }
        else if (node.Name == ImageHorizontalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageHorizontalLineLengthPixelQuantityBase(node, RecordType));
        }
        else if (node.Name == ImageHorizontalPixelDensityValueBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageHorizontalPixelDensityValueBase(node, RecordType));
        }
        else if (node.Name == ImageScaleUnitsCodeBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageScaleUnitsCodeBase(node, RecordType));
        }
        else if (node.Name == ImageVerticalLineLengthPixelQuantityBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageVerticalLineLengthPixelQuantityBase(node, RecordType));
        }
        else if (node.Name == ImageVerticalPixelDensityValueBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new ImageVerticalPixelDensityValueBase(node, RecordType));
        }
        else if (node.Name == FingerprintImageImpressionCaptureCategoryCodeBase.Info.FullyQualifiedElementName)
        {
          // As with compression, the node is matched by the base class Info but built as the
          // Type-13 subtype.
          Elements.Add(new Type13_FingerprintImageImpressionCaptureCategoryCode(node, this.RecordType));
        }
        else if (node.Name == Type13_FrictionRidgePositionCode.Info.FullyQualifiedElementName)
        {
          // The same position code type also appears inside image quality, where it gets the
          // mnemonic FRMP; here it is labelled FGP. In both places it is limited to one or two
          // numeric characters checked against the finger position table.
          Elements.Add(new Type13_FrictionRidgePositionCode(node, RecordType, "FGP"));
        }
        else if (node.Name == Type13_FingerprintImageMajorCasePrint.Info.FullyQualifiedElementName)
        {
          Elements.Add(new Type13_FingerprintImageMajorCasePrint(node, RecordType));
        }
        else if (node.Name == Type13_FrictionRidgeImageQuality.Info.FullyQualifiedElementName)
        {
          Elements.Add(new Type13_FrictionRidgeImageQuality(node, RecordType));
        }
        else if (node.Name == SharedConstants.CommentId)
        {
          // Comments are ignored
        }
        else
        {
          // Unknown children are kept rather than dropped, and each is tagged with this
          // container's Info.
          Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
      }
    }

    /// <summary>
    /// Gets the FrictionRidgePositionCode element
    /// </summary>
    /// <returns>the FrictionRidgePositionCode element as a value element</returns>
    public ValueElement GetIdcCompElement()
    {
      // Returns the first element found under the position code name, typed as ValueElement. If
      // Elements holds no such element it returns null, and it ignores any later position codes.
      return GetElementsByNameAndType<ValueElement>(Type13_FrictionRidgePositionCode.Info).FirstOrDefault();
    }
  }

  /// <summary>
  /// Type-13 FRICTION RIDGE IMAGE QUALITY
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(QualityAlgorithmProductIdentificationBase))]
  [System.Xml.Serialization.XmlInclude(typeof(QualityAlgorithmVendorIdentificationBase))]
  [System.Xml.Serialization.XmlInclude(typeof(Type13_FrictionRidgePositionCode))]
  [System.Xml.Serialization.XmlInclude(typeof(QualityValueBase))]
  [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
  public class Type13_FrictionRidgeImageQuality : FieldTypeElement
  {
    /// <summary>
    /// NIEM metadata
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("FrictionRidgeImageQuality", Xml_Namespace.Biom);

    /// <summary>
    /// Initializes a new instance of the Type13_FrictionRidgeImageQuality class.
    /// Default constructor
    /// </summary>
    public Type13_FrictionRidgeImageQuality()
    {
    }

    /// <summary>
    /// Initializes a new instance of the Type13_FrictionRidgeImageQuality class.
    /// </summary>
    /// <param name="root">Xml node that defines the Element</param>
    /// <param name="recType">Type of AN record.</param>
    public Type13_FrictionRidgeImageQuality(System.Xml.XmlNode root, uint recType)
      : base(root, recType)
    {
      // FieldNumber is set before Refine runs, so the product, vendor and value children built
      // there all receive 24 as their field number. Moving Refine above this line would hand them
      // the default value instead.
      FieldNumber = 24;
      Mnemonic = "LQM";

      // The quality block is optional and may repeat up to nine times.
      CardinalityMin = 0;
      CardinalityMax = 9;

      // All four children that Refine recognizes are mandatory here.
      MandatoryElements = new System.Collections.Generic.List<Xml_Information>(new[]
      {
        Type13_FrictionRidgePositionCode.Info,
        QualityAlgorithmProductIdentificationBase.Info,
        QualityAlgorithmVendorIdentificationBase.Info,
        QualityValueBase.Info
      });

      Refine();
    }

    /// <inheritdoc />
    public sealed override void Refine()
    {
      // This uses the same single pass as the image block: one element per child, with comments
      // skipped.
      foreach (XmlNode node in RootNode.ChildNodes)
      {
        if (node.Name == Type13_FrictionRidgePositionCode.Info.FullyQualifiedElementName)
        {
          // The FRMP mnemonic separates this use of the position code from the FGP use in the
          // image block.
          Elements.Add(new Type13_FrictionRidgePositionCode(node, RecordType, "FRMP"));
        }
        else if (node.Name == QualityAlgorithmProductIdentificationBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new QualityAlgorithmProductIdentificationBase(node, RecordType, FieldNumber));
        }
        else if (node.Name == QualityAlgorithmVendorIdentificationBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new QualityAlgorithmVendorIdentificationBase(node, RecordType, FieldNumber));
        }
        else if (node.Name == QualityValueBase.Info.FullyQualifiedElementName)
        {
          Elements.Add(new QualityValueBase(node, RecordType, FieldNumber));
        }
        else if (node.Name == SharedConstants.CommentId)
        {
          // Comments are ignored
        }
        else
        {
          // Any unrecognized child is kept as an UndefinedElement tagged with the quality block's
          // Info.
          Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
      }
    }
  }
}
