namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using System.Xml.Serialization;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalCaptureDetail;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalSubjectInformation;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ForensicDentalSetting;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.OriginalDentalEncodingSystemInformation;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.TransmittallDentalEncodingSystemInformation;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceAgency_2013;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type12Order;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalHistoryDataDetail;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.DentalStudyToothImprintDetail;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ToothDataDetail;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.MouthDataDetail;

  /// <summary>
  /// Xml 2012 Information related to this class.
  /// <para>Class: Type12_ForensicDentalOralDetail_2013</para>
  /// <para>Xml 2012 Niem tag: ForensicDentalOralDetail</para>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:ForensicDentalOralDetail</para>
  /// <para>npressed: biom:ForensicDentalOralDetail</para>
  /// <para>xpath: biom:ForensicDentalOralDetail</para>
  /// </summary>
  ///  
  [XmlInclude(typeof(Type12_DentalSubjectInformation_2013))]
  [XmlInclude(typeof(Type12_ForensicDentalCommentText_2013))]
  [XmlInclude(typeof(Type12_ForensicDentalSetting_2013))]
  [XmlInclude(typeof(Type12_DentalCaptureDetail))]
  [XmlInclude(typeof(SourceAgencyBase_2013))]
  [XmlInclude(typeof(Type12_SourceExternalAnalogFileReferenceText_2013))]
  [XmlInclude(typeof(Type12_SourceExternalDigitalFileReferenceText_2013))]
  [XmlInclude(typeof(Type12_DentalHistoryDataDetail_2013))]
  [XmlInclude(typeof(Type12_DentalStudyToothImprintDetail_2013))]
  [XmlInclude(typeof(Type12_TransmittalDentalEncodingSystemInformation_2013))]
  [XmlInclude(typeof(Type12_OriginalDentalEncodingSystemInformation_2013))]
  [XmlInclude(typeof(Type12_ToothDataDetail_2013))]
  [XmlInclude(typeof(Type12_MouthDataDetail_2013))]
  public class Type12_ForensicDentalOralDetail : ContainerElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ForensicDentalOralDetail", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_ForensicDentalOralDetail"/>
    /// </summary>
    public Type12_ForensicDentalOralDetail()
    {
    }

    /// <summary>
    /// This class is a decomposition of the Xml ForensicDentalOralDetail
    /// niem given set of mandatory base information.
    /// </summary>
    /// <param name="root">The node read from the xml file that is associated with this
    /// Xml ForensicDentalOralDetail</param>
    public Type12_ForensicDentalOralDetail(XmlNode root) : base(root, 12)
    {
      // The record type is fixed at 12 through the base call. Exactly one of these elements is
      // expected per record.
      this.CardinalityMin = 1;
      this.CardinalityMax = 1;
      // Only DentalCaptureDetail and DentalSubjectInformation are required here. Every other child
      // handled in Refine is optional.
      this.MandatoryElements = new List<Xml_Information>()
      {
        Type12_DentalCaptureDetail.Info, 
        Type12_DentalSubjectInformation_2013.Info,
      };
      // Refine runs after the base constructor and after MandatoryElements is set, so RootNode and
      // RecordType are available when the children are built.
      this.Refine();
    }

    /// <summary>
    /// Refines this instance.
    /// </summary>
    public sealed override void Refine()
    {
      // The branches test distinct names, so their order has no effect. A new child type needs a
      // branch here and an XmlInclude on the class; without the branch it is stored as an
      // UndefinedElement.
      foreach (XmlNode childNode in this.RootNode.ChildNodes)
      {
        if (childNode.Name == Type12_DentalCaptureDetail.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_DentalCaptureDetail(childNode,
              this.RecordType));
        }
        else if (childNode.Name == Type12_SourceExternalAnalogFileReferenceText_2013.Info.FullyQualifiedElementName)
        {
          // The analog class hides the inherited static Info with new. Reading Info through the
          // analog class name gives the analog tag, while reading it through the digital class
          // gives the digital tag. Neither file reference constructor takes a record type: the
          // digital class passes 22 to its base, and the analog class inherits that value.
          this.Elements.Add(
            new Type12_SourceExternalAnalogFileReferenceText_2013(childNode));
        }
        else if (childNode.Name == Type12_SourceExternalDigitalFileReferenceText_2013.Info.FullyQualifiedElementName)
        {
          // The digital and analog reference elements are matched by their own tags, even though
          // one class derives from the other.
          this.Elements.Add(
            new Type12_SourceExternalDigitalFileReferenceText_2013(childNode));
        }
        else if (childNode.Name == Type12_ForensicDentalSetting_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_ForensicDentalSetting_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_DentalSubjectInformation_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_DentalSubjectInformation_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_OriginalDentalEncodingSystemInformation_2013.Info.FullyQualifiedElementName)
        {
          // The child element runs its own Refine and holds its own conditional test on system
          // name and version.
          this.Elements.Add(
            new Type12_OriginalDentalEncodingSystemInformation_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_TransmittalDentalEncodingSystemInformation_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_TransmittalDentalEncodingSystemInformation_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_DentalHistoryDataDetail_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_DentalHistoryDataDetail_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_ToothDataDetail_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_ToothDataDetail_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_MouthDataDetail_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_MouthDataDetail_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_DentalStudyToothImprintDetail_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(
            new Type12_DentalStudyToothImprintDetail_2013(childNode, this.RecordType));
        }
        else if (childNode.Name == Type12_ForensicDentalCommentText_2013.Info.FullyQualifiedElementName)
        {
          this.Elements.Add(new Type12_ForensicDentalCommentText_2013(childNode, this.RecordType));
        }
        else if (childNode.Name != SharedConstants.CommentId)
        {
          // Unknown children are kept with this element's Info, so the report names
          // ForensicDentalOralDetail as their parent. Children named SharedConstants.CommentId are
          // ignored.
          this.Elements.Add(new UndefinedElement(childNode, Info, this.RecordType));
        }
      }
    }
    #endregion
  } // end class Type12_ForensicDentalOralDetail

  /// <summary>
  /// Xml 2012 Information related to this class.
  /// <para>Class: Type12_ForensicDentalCommentText_2013</para>
  /// <para>Name space: Biom</para>
  /// <para>Xml 2012 root tag: ForensicDentalCommentText</para>
  /// <para>Xml 2012 type: biom:ForensicDentalCommentText</para>
  /// </summary>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:ForensicDentalCommentText</para>
  /// <para>npressed: biom:ForensicDentalCommentText</para>
  /// <para>xpath biom:ForensicDentalCommentText</para>
  [XmlInclude(typeof(Info_12_020_COM_2013))]
  public class Type12_ForensicDentalCommentText_2013 : ValueElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ForensicDentalCommentText", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_ForensicDentalCommentText_2013"/>
    /// </summary>
    public Type12_ForensicDentalCommentText_2013()
    {
    }

    /// <summary>
    /// This class is a decomposition of the Xml ForensicDentalCommentText
    /// niem information
    /// </summary>
    /// <param name="root">The root XmlNode element of this identification niem element</param>
    /// <param name="recType">The record type.</param>
    public Type12_ForensicDentalCommentText_2013(XmlNode root, uint recType) : base(root, recType)
    {
    }

    /// <summary>
    /// Gets the value descriptions.
    /// </summary>
    /// <value>
    /// The value descriptions.
    /// </value>
    public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
    {
      get
      {
        // Each read returns a fresh description instance.
        return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_020_COM_2013();
      }
    }
    #endregion
  } // end class Type12_ForensicDentalCommentText_2013

  /// <summary>
  /// Xml 2012 Information related to this class.
  /// <para>Class: Type12_SourceExternalDigitalFileReferenceText_2013</para>
  /// <para>Name space: Biom</para>
  /// <para>Xml 2012 root tag: SourceExternalDigitalFileReferenceText</para>
  /// <para>Xml 2012 type: biom:SourceExternalDigitalFileReferenceText</para>
  /// </summary>
  ///  
  [XmlInclude(typeof(Info_12_994_EFR_2013_Niem))]
  public class Type12_SourceExternalDigitalFileReferenceText_2013 : ValueElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("SourceExternalDigitalFileReferenceText", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_SourceExternalDigitalFileReferenceText_2013"/>
    /// </summary>
    public Type12_SourceExternalDigitalFileReferenceText_2013()
    {
    }

    /// <summary>
    /// This class is a decomposition of the Xml SourceExternalDigitalFileReferenceText
    /// niem for an external digital file reference
    /// </summary>
    /// <param name="root">The root XmlNode element of this niem element</param>
    public Type12_SourceExternalDigitalFileReferenceText_2013(XmlNode root) : base(root, 22)
    {
    }
    #endregion

    /// <summary>
    /// Gets the value descriptions.
    /// </summary>
    /// <value>
    /// The value descriptions.
    /// </value>
    public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
    {
      get
      {
        // The analog reference class does not override this getter, so analog elements report the
        // same value description as digital ones.
        return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_994_EFR_2013_Niem();
      }
    }
  } // end class Type12_SourceExternalDigitalFileReferenceText_2013

  /// <summary>
  /// Xml 2012 Information related to this class.
  /// <para>Class: Type12_SourceExternalAnalogFileReferenceText_2013</para>
  /// <para>Xml 2012 Niem tag: SourceExternalAnalogFileReferenceText</para>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:SourceExternalAnalogFileReferenceText</para>
  /// <para>npressed: biom:SourceExternalAnalogFileReferenceText</para>
  /// <para>xpath biom:SourceExternalAnalogFileReferenceText</para>
  /// </summary>
  public class Type12_SourceExternalAnalogFileReferenceText_2013 : Type12_SourceExternalDigitalFileReferenceText_2013
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static new readonly Xml_Information Info = new Xml_Information("SourceExternalAnalogFileReferenceText", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_SourceExternalAnalogFileReferenceText_2013"/>
    /// </summary>
    public Type12_SourceExternalAnalogFileReferenceText_2013() : base()
    {
    }

    /// <summary>
    /// This class is a decomposition of the Xml SourceExternalAnalogFileReferenceText
    /// niem given set of externally required base information.
    /// </summary>
    /// <param name="root">The node read from the xml file that is associated with this
    /// Xml SourceExternalAnalogFileReferenceText </param>
    public Type12_SourceExternalAnalogFileReferenceText_2013(XmlNode root) : base(root)
    {
    }
    #endregion
  }
} // end namespace 
