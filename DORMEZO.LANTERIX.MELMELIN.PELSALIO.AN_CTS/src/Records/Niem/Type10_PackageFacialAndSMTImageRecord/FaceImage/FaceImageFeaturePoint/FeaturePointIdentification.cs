/*
 * Models a 2D feature-point identification element whose XML children are sorted into typed
 * sub-elements when it is built. The three-argument constructor lists IdentificationID as the only
 * valid child and then calls Refine, which walks the root node's children and fills Elements. The
 * value is described by Info_10_029_FPC_2011, and parsing matches the 3D identification element.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePoint {
  #region Element

  #endregion

  #region ValueElement
  [XmlInclude(typeof(Info_10_029_FPC_2011))]
  [XmlInclude(typeof(UndefinedElement))]
  [XmlInclude(typeof(IdentificationID))]
  public class FeaturePointIdentification : Classes.Niem.ElementTypes.ValueElement {

    #region Main

    public static readonly Xml_Information Info = new Xml_Information("FeaturePointIdentification", Xml_Namespace.Biom);

    #endregion

    #region Constructors

    public FeaturePointIdentification() { }

    public FeaturePointIdentification(XmlNode root, uint recType, uint fldNum)
        : base(root, recType, fldNum) {
      // Set before Refine runs, because Refine matches child names against this list.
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
      get { return new Info_10_029_FPC_2011(); }
    }
    #endregion

    public override void Test() {
      base.Test();
    }

    /// <summary>
    /// Sealed, so no subclass can change how the children are sorted.
    /// </summary>
    public sealed override void Refine() {
      // Children whose name equals IdentificationID's fully qualified name become IdentificationID
      // elements, and SharedConstants.CommentId nodes are skipped. Anything else is kept as an
      // UndefinedElement carrying this class's Info.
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
