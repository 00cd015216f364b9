/*
 * Models the subject pose code of a face image as a single alphabetic character, stored as field
 * 20 with the mnemonic POS. The element is optional and may occur at most once. Its value check
 * looks the value up in the 2011 subject pose table instead of using value descriptions.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageSubjectPoseCode {


  #region Element

  #endregion

  #region ValueElement
  public class Type10_FaceImageSubjectPoseCode : Classes.Niem.ElementTypes.ValueElement {


    #region Main

    public static readonly Xml_Information Info =
            new Xml_Information("FaceImageSubjectPoseCode", Xml_Namespace.Biom);

    #endregion

    #region Constructors

    public Type10_FaceImageSubjectPoseCode() { }

    /// <summary>
    /// The constraint passed to the base has a minimum and maximum of 1 and an alphabetic character
    /// type.
    /// </summary>
    public Type10_FaceImageSubjectPoseCode(
        XmlNode root, uint recType)
        : base(root, recType,
        new CharacterConstraints(1, 1, new Alphabetic())) {
      // The field number and mnemonic set here are inherited unchanged by the 2013 subclass.
      FieldNumber = 20;
      Mnemonic = "POS";

      CardinalityMin = 0;
      CardinalityMax = 1;
    }

    #endregion

    #region Properties


    #endregion

    public override void Test() {
      base.Test();

    }

    /// <summary>
    /// Builds the test name prefix from "Value" and delegates to TestValueInTable. The 2013
    /// subclass overrides this to use its own table.
    /// </summary>
    public override Result TestValue() {
      string prefix = TestNameFormat("Value");
      return ValueElementTests.TestValueInTable(this, prefix, StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableSubjectPose);

    }

  }
  #endregion

  #region SubElement
  #endregion

}
