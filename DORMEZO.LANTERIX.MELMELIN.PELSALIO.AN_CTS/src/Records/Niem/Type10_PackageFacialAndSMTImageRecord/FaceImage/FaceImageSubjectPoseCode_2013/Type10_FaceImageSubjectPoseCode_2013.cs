/*
 * Provides the 2013 form of the subject pose code. It inherits the one-letter constraint, field
 * number 20, mnemonic POS and 0..1 cardinality from the 2011 constructor, and checks the value
 * against the 2013 subject pose table.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Type10_FaceImageSubjectPoseCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageSubjectPoseCode.Type10_FaceImageSubjectPoseCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageSubjectPoseCode_2013 {


  #region Element

  #endregion

  #region ValueElement
  public class Type10_FaceImageSubjectPoseCode_2013 : Type10_FaceImageSubjectPoseCode {


    #region Main

    /// <summary>
    /// Hides the base Info with the same name and namespace.
    /// </summary>
    public new static readonly Xml_Information Info =
            new Xml_Information("FaceImageSubjectPoseCode", Xml_Namespace.Biom);

    #endregion

    #region Constructors

    public Type10_FaceImageSubjectPoseCode_2013() { }

    public Type10_FaceImageSubjectPoseCode_2013(
        XmlNode root, uint recType)
        : base(root, recType) {
    }

    #endregion

    #region Properties


    #endregion

    public override void Test() {
      base.Test();

    }

    /// <summary>
    /// Takes the same steps as the base TestValue, but the lookup table comes from the 2013 table
    /// set. A code that is listed in only one edition's table therefore passes only for the class
    /// that uses that table.
    /// </summary>
    public override Result TestValue() {
      string prefix = TestNameFormat("Value");
      return ValueElementTests.TestValueInTable(this, prefix, StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableSubjectPose);
    }

  }
  #endregion

  #region SubElement
  #endregion

}
