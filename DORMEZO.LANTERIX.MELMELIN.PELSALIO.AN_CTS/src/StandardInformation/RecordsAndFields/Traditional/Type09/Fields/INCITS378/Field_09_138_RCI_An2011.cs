/*
 * Describes and checks the RCI field of a Type-9 record under the 2011 rules. The constructor
 * copies a parsed TaggedField and sets its description, mnemonic, structure and condition. It then
 * calls RefineInfoItems, which replaces each tagged item with one carrying a specific item
 * description: REM, FI1 and FI2 in the first subfield, and CMI, NMN and NRC in every later
 * subfield. Test runs the count checks first. It goes on to the per-item tests and the
 * NMN-against-CMI conditional only when ProperShape holds, because those later steps read fixed
 * item positions in every subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378 {
  /// <summary>
  /// These attributes list the item description types that RefineInfoItems creates, so
  /// XmlSerializer can handle them when they are reached through base-typed members.
  /// </summary>
  [XmlInclude(typeof(Info_09_138_NRC_2011))]
  [XmlInclude(typeof(Info_09_138_CMI_2011))]
  [XmlInclude(typeof(Info_09_138_NMN_2011))]
  [XmlInclude(typeof(Info_09_138_FI1_2011))]
  [XmlInclude(typeof(Info_09_138_REM_2011))]
  [XmlInclude(typeof(Info_09_138_FI2_2011))]
  public class Field_09_138_RCI_An2011 : TaggedField {
    /// <summary>
    /// Upper bound on the subfield count, shared by ProperShape and the count check in Test so that
    /// both apply the same range.
    /// </summary>
    private const uint sfCountMax = 79993u;
    public Field_09_138_RCI_An2011() { }

    public Field_09_138_RCI_An2011(TaggedField baseField)
        : base(baseField) {
      ContentDescription = "M1 Ridge Count Information";
      Mnemonic = "RCI";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Dependent;
      RefineInfoItems();
    }

    /// <summary>
    /// True only for 1 to 79993 subfields, each holding exactly 3 items, so a field with zero
    /// subfields fails.
    /// </summary>
    public override bool ProperShape { get { return (1 <= SubFields.Count && SubFields.Count <= sfCountMax) && SubFields.ToList().All(sf => sf.InformationItems.Count == 3); } }

    public override void Test() {
      base.Test();
      Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, sfCountMax)); //RCI R O
      SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3); //RCI.1, RCI.2, RCI.3 NG
      // Stops before the item-level tests, which read items by index and would miss items on a
      // subfield with fewer than 3.
      if(!ProperShape) return;
      TestInfoItems();
      AddTest_09_138_NMN_Value_Dependent();
    }

    public void AddTest_09_138_NMN_Value_Dependent() {
      var cmi = new Info_09_138_CMI_2011();
      var nmn = new Info_09_138_NMN_2011();
      foreach (var sf in SubFields.ToList()) {
        // Skips null items and items whose mnemonic differs from NMN's, so only items described as
        // NMN get this test.
        var subFieldNMN = (sf.GetInformationItemAt<InformationItem>(1)); //NMN
        if (null == subFieldNMN || subFieldNMN.Mnemonic != nmn.Mnemonic) continue;
        var testName = subFieldNMN.TestNameFormat("Value-Dependent");
        var subFieldCMI = (sf.GetInformationItemAt<InformationItem>(0));
        // Compares the NMN item with the CMI item of the same subfield, using 0 as the compare
        // value; the result is stored on the NMN item, not on the field.
        var c = new CondVcValueCompare(
          subFieldNMN, nmn,
          subFieldCMI, cmi,
          0);
        subFieldNMN.Results.Add(ConditionalTests.TestConditional(testName: testName, conditional: c));
      }
    }

    protected virtual void RefineInfoItems() {
      // Keeps SubFields[0] below from failing on a field with no subfields.
      if (!SubFields.ToList().Any()) return;
      var sf = SubFields[0];
      if (sf.InfoItemTagPresent(0)) {
        sf.InformationItems[0] = new InformationItem(
            sf.InformationItems[0],
            new Info_09_138_REM_2011());
      }
      if (sf.InfoItemTagPresent(1)) {
        sf.InformationItems[1] = new InformationItem(
            sf.InformationItems[1],
            new Info_09_138_FI1_2011());
      }
      if (sf.InfoItemTagPresent(2)) {
        sf.InformationItems[2] = new InformationItem(
            sf.InformationItems[2],
            new Info_09_138_FI2_2011());
      }

      // Starts at 1 because the first subfield has its own item layout, handled above.
      for (var i = 1; i < SubFields.Count; i++) {
        sf = SubFields[i];
        if (sf.InfoItemTagPresent(0)) {
          sf.InformationItems[0] = new InformationItem(
              sf.InformationItems[0],
              new Info_09_138_CMI_2011());
        }
        if (sf.InfoItemTagPresent(1)) {
          sf.InformationItems[1] = new InformationItem(
              sf.InformationItems[1],
              new Info_09_138_NMN_2011());
        }
        if (sf.InfoItemTagPresent(2)) {
          sf.InformationItems[2] = new InformationItem(
              sf.InformationItems[2],
              new Info_09_138_NRC_2011());
        }
      }
    }
  }
}
