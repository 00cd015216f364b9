/*
 * Gives the 2013 form of the 3D feature-point identification element, which differs from the 2011
 * form only in the value descriptions it reports. Construction, child parsing and tests all run
 * through the base class.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using FeaturePointIdentification3d_2011 = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011.FeaturePointIdentification3d;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2013 {

  #region Element

  #endregion

  #region ValueElement
  [XmlInclude(typeof(IdentificationID))]
  [XmlInclude(typeof(Info_10_032_FPC_2013))]
  [XmlInclude(typeof(UndefinedElement))]
  public class FeaturePointIdentification3d_2013 : FeaturePointIdentification3d_2011 {

    #region Main

    /// <summary>
    /// Hides the base Info with an equal name and namespace. The base Refine still tags unknown
    /// children with the base class's Info, because static members are bound at compile time.
    /// </summary>
    public new static readonly Xml_Information Info = new Xml_Information("FeaturePointIdentification", Xml_Namespace.Biom);

    #endregion

    #region Constructors

    public FeaturePointIdentification3d_2013() { }

    /// <summary>
    /// Adds nothing of its own; the base constructor sets the valid children and runs Refine.
    /// </summary>
    public FeaturePointIdentification3d_2013(XmlNode root, uint recType, uint fldNum)
        : base(root, recType, fldNum) {
    }

    #endregion

    #region Properties

    #region XmlInformationProperties

    #endregion


    #region ValueProperties

    #endregion
    /// <summary>
    /// Replaces the 2011 descriptions, so any check that uses ValueDescriptions follows the 2013
    /// rules.
    /// </summary>
    public override ValueDescriptions ValueDescriptions {
      get { return new Info_10_032_FPC_2013(); }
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
