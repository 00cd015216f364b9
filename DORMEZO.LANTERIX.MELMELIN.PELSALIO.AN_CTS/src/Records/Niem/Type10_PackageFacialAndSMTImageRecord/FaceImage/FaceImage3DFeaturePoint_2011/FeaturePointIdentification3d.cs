/*
 * Models a feature-point identification element whose XML child nodes are sorted into typed
 * sub-elements when the element is built. The three-argument constructor records IdentificationID
 * as the only valid child and then runs Refine, which walks the root node's children and fills
 * Elements. Values are described by the Info_10_032_FPC_2011 descriptions. The 2013 subclass
 * reuses this constructor and parsing unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011 {
  #region Element

  #endregion

  #region ValueElement
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(IdentificationID))]
  [XmlInclude(typeof(Info_10_032_FPC_2011))]
  public class FeaturePointIdentification3d : Classes.Niem.ElementTypes.ValueElement {

    #region Main

    public static readonly Xml_Information Info = new Xml_Information("FeaturePointIdentification", Xml_Namespace.Biom);

    #endregion

    #region Constructors

    public FeaturePointIdentification3d() { }

    public FeaturePointIdentification3d(XmlNode root, uint recType, uint fldNum)
        : base(root, recType, fldNum) {
      // Must be assigned before Refine runs, because Refine reads this list to decide which
      // children get a typed element.
      ValidSubElements =
          new List<Xml_Information>() {
            IdentificationID.Info
          };
      Refine();
    }

    #endregion

    #region Properties

    #region XmlInformationProperties

    #endregion


    #region ValueProperties

    #endregion

    public override ValueDescriptions ValueDescriptions {
      get { return new Info_10_032_FPC_2011(); }
    }
    #endregion

    public override void Test() {
      base.Test();
    }

    public sealed override void Refine() {
      // A matching child becomes an IdentificationID whichever list entry it matched. Comment
      // nodes are dropped, and any other child is kept as an UndefinedElement tagged with this
      // class's Info.
      foreach (XmlNode node in RootNode.ChildNodes) {
        if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name)) {
          Elements.Add(new IdentificationID(node, RecordType));
          continue;
        }

        if (node.Name != SharedConstants.CommentId) {
          Elements.Add(new UndefinedElement(node, Info, RecordType));
        }
      }
    }
  }
  #endregion

  #region SubElement
  #endregion

}
