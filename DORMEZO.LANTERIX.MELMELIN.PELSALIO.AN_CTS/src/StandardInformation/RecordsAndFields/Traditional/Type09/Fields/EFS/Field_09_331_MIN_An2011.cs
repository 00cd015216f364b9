/*
 * Wraps a tagged field as the minutiae field of a type-9 record. It attaches a value description
 * to each of the six information items in every subfield and then checks the field. The converting
 * constructor sets the field's identity and runs RefineInfoItems once. Test adds count checks to
 * Results. Only when ProperShape holds does it run the item tests and a per-subfield conditional
 * that ties the item at position 3 to the presence of the item at position 4.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
  /// <summary>
  /// XmlInclude names the description types that RefineInfoItems attaches, so XmlSerializer knows
  /// these derived types when it writes or reads the field.
  /// </summary>
  [XmlInclude(typeof(Info_09_331_MRU_2011)), 
   XmlInclude(typeof(Info_09_331_MDU_2011)),
   XmlInclude(typeof(Info_09_331_MXC_2011)), 
   XmlInclude(typeof(Info_09_331_MYC_2011)),
   XmlInclude(typeof(Info_09_331_MTD_2011)), 
   XmlInclude(typeof(Info_09_331_MTY_2011))]
  public class Field_09_331_MIN_An2011 : TaggedField
  {
    /// <summary>
    /// Sets no identity and refines nothing; XmlSerializer needs a parameterless constructor to
    /// create the object.
    /// </summary>
    public Field_09_331_MIN_An2011() : base() { }

    public Field_09_331_MIN_An2011(TaggedField baseField) : base(baseField)
    {
      ContentDescription = "EFS Minutiae";
      Mnemonic = "MIN";
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
      CondCode = eCondition.Dependent;

      RefineInfoItems();
    }

    public override bool ProperShape
    {
      // True only for 1 to 999 subfields that each hold exactly six items, so a subfield with five
      // items fails here even though the count check in Test is given both 5 and 6.
      get { return SubFields.Count >= 1 && SubFields.Count <= 999 && SubFields.ToList().All(sf => sf.InformationItems.Count == 6); }
    }

    public override void Test()
    {
      base.Test();

      Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 999));

      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 6u, new List<uint> { 5u, 6u });

      // Stops before the later steps unless the shape holds, because AddTest_ConditionalMruMty
      // reads items at the fixed positions 3 and 4 of every subfield.
      if(!ProperShape)
        return;

      TestInfoItems();
      AddTest_ConditionalMruMty();
    }

    private void AddTest_ConditionalMruMty()
    {
      var testName = TestNameFormat("Conditional-MRU-MTY");

      // Counted alongside the foreach, so each presence check points at the subfield being
      // visited.
      var subfieldIdx = 0;
      // Created only so its Mnemonic can be passed to the presence check at position 4.
      var minInfoItemMty = new Info_09_331_MRU_2011();

      foreach (var subfield in SubFields.ToList())
      {
        var minInfoItemMtype =
          subfield.GetInformationItemAt<InformationItem>(3);

        // Condition side of the rule: the position-3 item, which RefineInfoItems marks as MTY,
        // compared with "X".
        var conditionalMty =
          new CondValueTest(
            new Equals("X", false),
            minInfoItemMtype,
            RecordType, FieldNumber, "MTY", false);

        // Consequence side of the rule: whether subfield subfieldIdx has an item at position 4
        // under the MRU mnemonic.
        var conditionalMru = new 
          CondInfoItemPresentByIdx(this, subfieldIdx, 4, minInfoItemMty.Mnemonic, false);

        // Each subfield gets its own result, and all of them share one test name.
        subfield.Results.Add(ConditionalTests.TestIfThen(testName, conditionalMty, conditionalMru));

        subfieldIdx++;
      }
    }

    private void RefineInfoItems()
    {
      foreach (var ss in SubFields.ToList())
      {
        // A position is replaced only when its tag is present. The new item is built from the old
        // one plus the description for that slot: 0 MXC, 1 MYC, 2 MTD, 3 MTY, 4 MRU, 5 MDU.
        if (ss.InfoItemTagPresent(0))
          ss.InformationItems[0] = new InformationItem(ss.InformationItems[0], new Info_09_331_MXC_2011());

        if (ss.InfoItemTagPresent(1))
          ss.InformationItems[1] = new InformationItem(ss.InformationItems[1], new Info_09_331_MYC_2011());

        if (ss.InfoItemTagPresent(2))
          ss.InformationItems[2] = new InformationItem(ss.InformationItems[2], new Info_09_331_MTD_2011());

        if (ss.InfoItemTagPresent(3))
          ss.InformationItems[3] = new InformationItem(ss.InformationItems[3], new Info_09_331_MTY_2011());

        if (ss.InfoItemTagPresent(4))
          ss.InformationItems[4] = new InformationItem(ss.InformationItems[4], new Info_09_331_MRU_2011());

        if (ss.InfoItemTagPresent(5))
          ss.InformationItems[5] = new InformationItem(ss.InformationItems[5], new Info_09_331_MDU_2011());
      }

    }
  }
}
