/*
 * Provides the 2013 form of the hair color attribute code. It keeps the 2011 constructor,
 * cardinality and tests, and changes only the value descriptions it reports.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Type10_FaceImageHairColorAttributeCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageHairColorAttributeCode_2013{


  #region Element

  #endregion

  #region ValueElement
  /// <summary>
  /// Registers the 2013 description type with XmlSerializer, since the property returns it through
  /// the ValueDescriptions base type.
  /// </summary>
  [XmlInclude(typeof(Info_10_028_SHC_2013))]
  public class Type10_FaceImageHairColorAttributeCode_2013 : Type10_FaceImageHairColorAttributeCode {


    #region Main

    /// <summary>
    /// Hides the base Info with an identical name and namespace, so either class's Info describes
    /// the same element.
    /// </summary>
    public new static readonly Xml_Information Info =
            new Xml_Information("FaceImageHairColorAttributeCode", Xml_Namespace.Biom);

    #endregion

    #region Constructors
    public Type10_FaceImageHairColorAttributeCode_2013() { }

    /// <summary>
    /// Runs the base constructor, which sets the 0..2 cardinality.
    /// </summary>
    public Type10_FaceImageHairColorAttributeCode_2013(
        XmlNode root, uint recType)
        : base(root, recType) {
    }

    #endregion

    #region Properties

    #region XmlInformationProperties
    #endregion
    

    #region ValueProperties
    #endregion
    /// <summary>
    /// Reports Info_10_028_SHC_2013 instead of the 2011 descriptions.
    /// </summary>
    public override ValueDescriptions ValueDescriptions {
      get { return new Info_10_028_SHC_2013(); }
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
