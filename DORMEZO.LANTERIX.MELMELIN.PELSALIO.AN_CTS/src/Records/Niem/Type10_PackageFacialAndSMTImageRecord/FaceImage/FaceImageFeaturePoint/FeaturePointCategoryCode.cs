/*
 * Models the feature-point category code as a plain value element. The two-argument constructor
 * hands the node straight to the base class, with no sub-element list or parsing step of its own.
 * The value is described by Info_10_029_FPT_2011.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePoint {

  #region Element

  #endregion

  #region ValueElement
  [XmlInclude(typeof(IdentificationID))]
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(Info_10_029_FPT_2011))]
  public class FeaturePointCategoryCode : Classes.Niem.ElementTypes.ValueElement {

    #region Main

    /// <summary>
    /// Name and Biom namespace that identify this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("FeaturePointCategoryCode", Xml_Namespace.Biom);

    #endregion

    #region Constructors

    public FeaturePointCategoryCode() { }

    /// <summary>
    /// Unlike the feature-point identification classes, this constructor passes no field number.
    /// </summary>
    public FeaturePointCategoryCode(XmlNode root, uint recType) : base(root, recType) { }

    #endregion

    #region Properties

    #region XmlInformationProperties

    #endregion
    #region ValueProperties

    #endregion

    /// <summary>
    /// A new description object is created on every read of this property.
    /// </summary>
    public override ValueDescriptions ValueDescriptions {
      get { return new Info_10_029_FPT_2011(); }
    }
    #endregion

    public override void Test() {
      base.Test();
    }

  }
  #endregion

  #region SubElement
  #endregion

}
