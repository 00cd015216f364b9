/*
 * Models the hair color attribute code of a face image as a value element. The element may be
 * absent or may appear up to twice, and its value is described by Info_10_028_SHC_2011.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageHairColorAttributeCode{


  #region Element

  #endregion

  #region ValueElement
  [XmlInclude(typeof(Info_10_028_SHC_2011))]
  public class Type10_FaceImageHairColorAttributeCode : Classes.Niem.ElementTypes.ValueElement {


    #region Main

    /// <summary>
    /// Name and Biom namespace that identify this element.
    /// </summary>
    public static readonly Xml_Information Info =
            new Xml_Information("FaceImageHairColorAttributeCode", Xml_Namespace.Biom);

    #endregion

    #region Constructors
    public Type10_FaceImageHairColorAttributeCode() { }

    public Type10_FaceImageHairColorAttributeCode(
        XmlNode root, uint recType)
        : base(root, recType) {
      // A minimum of zero makes the element optional, and a maximum of two allows it to repeat
      // once.
      CardinalityMin = 0;
      CardinalityMax = 2;
    }

    #endregion

    #region Properties

    #region XmlInformationProperties
    #endregion
    

    #region ValueProperties
    #endregion
    /// <summary>
    /// The 2013 subclass overrides this to report its own descriptions.
    /// </summary>
    public override ValueDescriptions ValueDescriptions {
      get { return new Info_10_028_SHC_2011(); }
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
